using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// A ticked job that runs frames through a task built once from the task factory.
/// </summary>
internal abstract class FrameTaskBase : IInitialize
{
	[Inject]
	protected ICommandFactory taskFactory { get; set; }

	public void OnDependenciesInjected()
	{
		BuildFrameTask();
	}

	public abstract void Tick();

	protected abstract void BuildFrameTask();

	protected abstract void RunFrame(FrameData frame);
}
