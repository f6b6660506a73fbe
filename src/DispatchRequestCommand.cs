/*
 * A dispatchable command that takes a FrameData as its dependency. When executed, it passes that
 * frame's index by reference to the injected command dispatcher. Inject must run before Execute,
 * and it returns the command itself so the two calls can be chained.
 */
using SocialServiceLayer;
using Svelto.Command;
using Svelto.IoC;
using Svelto.Command.Dispatcher;

internal sealed class DispatchRequestCommand : IDispatchableCommandWithDependency, IDispatchableCommand, ICommand
{
    public DispatchRequestCommand()
    {
    }

    private ICommandDispatcher dispatcher;

    [Inject]
    internal ICommandDispatcher Dispatcher
    {
        private get
        {
            return dispatcher;
        }
        set
        {
            dispatcher = value;
        }
    }

    private FrameData data;

    public IDispatchableCommand Inject(object dependency)
    {
        data = (FrameData)dependency;
        return this;
    }

    public void Execute()
    {
        Dispatcher.Dispatch(ref data.index);
    }
}
