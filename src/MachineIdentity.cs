using Svelto.ECS;

/// <summary>
/// A machine's id and whether the AI controls it (listeners are told when it is set).
/// </summary>
internal sealed class MachineIdentity
{
	public readonly int machineId;
	public readonly DispatchOnSet<bool> isAIControlled;

	public MachineIdentity(int machineId)
	{
		this.machineId = machineId;
		isAIControlled = new DispatchOnSet<bool>(machineId);
	}
}
