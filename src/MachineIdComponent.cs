/// <summary>
/// A machine's id.
/// </summary>
internal sealed class MachineIdComponent
{
	public readonly int machineId;

	public MachineIdComponent(int machineId)
	{
		this.machineId = machineId;
	}
}
