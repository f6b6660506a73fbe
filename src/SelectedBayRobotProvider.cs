using Svelto.IoC;

/// <summary>
/// The robot of the selected bay, as the robot catalog sees it: its map, and whether it is empty
/// (then there is nothing to upload).
/// </summary>
internal sealed class SelectedBayRobotProvider
{
	[Inject]
	internal MachineMap Machine { private get; set; }

	internal MachineMap GetMachine()
	{
		return Machine;
	}

	internal bool IsEmpty()
	{
		return Machine.GetBlocks().Count == 0;
	}
}
