/// <summary>
/// Holds one float value behind a matching getter and setter pair.
/// </summary>
internal interface IFloatValue
{
  float GetValue();

  void SetValue(float value);
}
