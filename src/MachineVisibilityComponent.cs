using Simulation;

/// <summary>
/// Whether a machine can be seen; visible from its spawn.
/// </summary>
internal sealed class MachineVisibilityComponent : IMachineVisibilityComponent
{
	public bool isVisible { get; set; } = true;
}
