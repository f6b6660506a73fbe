/// <summary>
/// Supplies a float radius multiplier through the single GetRadiusMultiplier method.
/// </summary>
internal interface IRadiusSource
{
  float GetRadiusMultiplier();
}
