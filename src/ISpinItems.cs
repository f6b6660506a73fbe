/// <summary>
/// Exposes a read-only array of Simulation WheelSpinItem entries to spin.
/// </summary>
internal interface ISpinItems
{
  Simulation.WheelSpinItem[] spinningItems { get; }
}
