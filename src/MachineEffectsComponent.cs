/// <summary>
/// The effects shown on a machine.
/// </summary>
internal sealed class MachineEffectsComponent
{
	public readonly int machineId;

	public MachineEffectsComponent(int machineId)
	{
		this.machineId = machineId;
	}
}
