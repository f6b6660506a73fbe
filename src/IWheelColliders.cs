/// <summary>
/// Exposes a read-only Svelto FasterList of Simulation WheelColliderData entries.
/// </summary>
internal interface IWheelColliders
{
  Svelto.DataStructures.FasterList<Simulation.WheelColliderData> wheelColliders { get; }
}
