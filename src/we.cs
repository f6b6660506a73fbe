using Svelto.IoC;

/// <summary>
/// The robot of the selected bay, as the robot catalog sees it: its map, and whether it is empty
/// (then there is nothing to upload).
/// </summary>
internal sealed class we
{
	[Inject]
	internal ahl Machine { private get; set; }

	internal ahl mxd()
	{
		return Machine;
	}

	internal bool mxe()
	{
		return Machine.GetBlocks().Count == 0;
	}
}
