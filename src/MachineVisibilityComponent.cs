/// <summary>
/// Whether a machine can be seen; visible from its spawn.
/// </summary>
internal sealed class MachineVisibilityComponent : Simulation.IMachineVisibilityComponent
{
	public bool isVisible { get; set; } = true;
}
