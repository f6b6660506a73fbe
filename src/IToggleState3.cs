/// <summary>
/// Two float values and a toggled flag, each with getter and setter, plus Reset.
/// </summary>
internal interface IToggleState3
{
  void SetFirstValue(float value);

  float GetFirstValue();

  void SetSecondValue(float value);

  float GetSecondValue();

  void SetToggled(bool toggled);

  bool IsToggled();

  void Reset();
}
