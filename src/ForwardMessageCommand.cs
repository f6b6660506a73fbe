/*
 * A dispatchable command that takes a ChatMessage as its dependency. When executed, it forwards
 * the message's aujc value to the injected handler's NotifyCountdownStarted. Inject must run
 * before Execute, and it returns the command itself for chaining.
 */
using Photon.Lobby;
using Svelto.Command;
using Svelto.IoC;
using Svelto.Command.Dispatcher;

internal sealed class ForwardMessageCommand : IDispatchableCommandWithDependency, IDispatchableCommand, ICommand
{
    public ForwardMessageCommand()
    {
    }

    private IMessageHandler handler;

    [Inject]
    public IMessageHandler Handler
    {
        private get
        {
            return handler;
        }
        set
        {
            handler = value;
        }
    }

    private ChatMessage message;

    public IDispatchableCommand Inject(object dependency)
    {
        message = (ChatMessage)dependency;
        return this;
    }

    public void Execute()
    {
        Handler.NotifyCountdownStarted(message.aujc);
    }
}
