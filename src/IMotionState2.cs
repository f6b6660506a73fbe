/// <summary>
/// Speed, gear and acceleration with getters and setters, plus an int dispatcher parameterized by
/// this interface.
/// </summary>
internal interface IMotionState2
{
  Svelto.ECS.Legacy.Dispatcher<IMotionState2, int> GetDispatcher();

  float GetSpeed();

  void SetSpeed(float speed);

  int GetGear();

  void SetGear(int gear);

  float GetAcceleration();

  void SetAcceleration(float acceleration);
}
