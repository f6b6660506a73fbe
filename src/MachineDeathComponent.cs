/// <summary>
/// Whether an AI machine is dead; it spawns alive.
/// </summary>
internal sealed class MachineDeathComponent : IMachineDeadComponent
{
	public bool IsDead { get; }
}
