/// <summary>
/// A frame task whose Tick, BuildFrameTask and RunFrame overrides all do nothing.
/// </summary>
internal sealed class InventoryServiceImpl : FrameTaskBase
{
	public override void Tick()
	{
	}

	protected override void BuildFrameTask()
	{
	}

	protected override void RunFrame(FrameData frame)
	{
	}
}
