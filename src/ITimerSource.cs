/// <summary>
/// Holds a float timer value exposed through getter and setter methods.
/// </summary>
internal interface ITimerSource
{
  float GetTimer();

  void SetTimer(float timer);
}
