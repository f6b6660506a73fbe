using Svelto.Command;

/// <summary>
/// The work of one frame, given the frame's data before each run.
/// </summary>
internal sealed class FrameTask : IInjectableCommand<FrameData>
{
    FrameData frame;

    public ICommand Inject(FrameData frame)
    {
        this.frame = frame;
        return this;
    }

    public void Execute()
    {
    }
}
