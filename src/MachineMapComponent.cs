/// <summary>
/// A machine's map of blocks.
/// </summary>
internal sealed class MachineMapComponent
{
	public MachineMap machineMap;
}
