using Simulation.Hardware.Sensors;

/// <summary>
/// Whether an AI machine is spotted, and the team that spotted it; it spawns unspotted.
/// </summary>
internal sealed class MachineSpotComponent : IMachineSpotComponent
{
	public bool IsSpotted { get; }
	public int SpotterTeamId { get; }
}
