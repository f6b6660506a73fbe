/// <summary>
/// Speed tuning values, each with getter and setter: minimum and maximum speed, acceleration,
/// deceleration and turn speed; nothing here enforces minimum below maximum.
/// </summary>
internal interface ISpeedSettings
{
  float GetMinSpeed();

  void SetMinSpeed(float speed);

  float GetMaxSpeed();

  void SetMaxSpeed(float speed);

  float GetAcceleration();

  void SetAcceleration(float acceleration);

  float GetDeceleration();

  void SetDeceleration(float deceleration);

  float GetTurnSpeed();

  void SetTurnSpeed(float speed);
}
