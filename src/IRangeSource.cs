/// <summary>
/// Supplies a float range value through the single GetRange method.
/// </summary>
internal interface IRangeSource
{
  float GetRange();
}
