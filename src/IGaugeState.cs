/// <summary>
/// Float gauge with a getter, a setter, a settable maximum and a reset call.
/// </summary>
internal interface IGaugeState
{
  float GetGaugeValue();

  void SetGaugeValue(float value);

  void SetGaugeMax(float max);

  void ResetGauge();
}
