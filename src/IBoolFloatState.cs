/// <summary>
/// Pairs an on/off flag with a float amount, each readable and settable.
/// </summary>
internal interface IBoolFloatState
{
  bool IsOn();

  void SetOn(bool on);

  float GetAmount();

  void SetAmount(float amount);
}
