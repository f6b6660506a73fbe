/*
 * Stores the frame data passed to Inject and returns itself; Execute then dispatches that frame's
 * index by reference through the injected dispatcher.
 */
using Svelto.Command.Dispatcher;

internal sealed class RequestDispatchCommand : IDispatchableCommandWithDependency, IDispatchableCommand, Svelto.Command.ICommand
{
    [Svelto.IoC.Inject]
    public CommandDispatcher Dispatcher { private get; set; }

    private FrameData frameData;

    public IDispatchableCommand Inject(object useInput)
    {
        frameData = useInput as FrameData;

        return this;
    }

    public void Execute()
    {
        var useIndex = frameData.index;
        Dispatcher.Dispatch(ref useIndex);
    }
}
