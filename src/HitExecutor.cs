using Svelto.Command;
using Svelto.IoC;
using RCNetwork.Events;

internal sealed class HitExecutor : IInjectableCommand<HitCommand>
{
    [Inject]
    public EventBroadcaster Dispatcher { private get; set; }

    HitCommand command;

    public ICommand Inject(HitCommand command)
    {
        this.command = command;
        return this;
    }

    public void Execute()
    {
        // Inject must run before Execute. The stored command is the payload of the weapon effect
        // reply.
        Dispatcher.RouteReply(NetworkEvent.FireWeaponEffect, command);
    }
}
