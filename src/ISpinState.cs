/// <summary>
/// Spin speed and spin acceleration floats, each with a getter and setter.
/// </summary>
internal interface ISpinState
{
  float GetSpinSpeed();

  void SetSpinSpeed(float speed);

  float GetSpinAcceleration();

  void SetSpinAcceleration(float acceleration);
}
