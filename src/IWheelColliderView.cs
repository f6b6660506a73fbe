/// <summary>
/// Receives WheelColliderData through a setter and a parameterless activation notification call.
/// </summary>
internal interface IWheelColliderView
{
  void SetWheelColliderInfo(Simulation.WheelColliderData data);

  void WheelColliderActivated();
}
