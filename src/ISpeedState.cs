/// <summary>
/// Read-write current speed float and a moving-backwards flag for implementers.
/// </summary>
internal interface ISpeedState
{
  float currentSpeed { get; set; }

  bool movingBackwards { get; set; }
}
