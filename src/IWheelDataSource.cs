/// <summary>
/// Exposes a read-only array of Simulation WheelColliderData entries for callers.
/// </summary>
internal interface IWheelDataSource
{
  Simulation.WheelColliderData[] wheelData { get; }
}
