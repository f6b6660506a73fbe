using Svelto.Command;
using Svelto.IoC;
using RCNetwork.Events;

internal sealed class DamageExecutor : IInjectableCommand<DamageCommand>
{
    [Inject]
    public EventBroadcaster Dispatcher { private get; set; }

    DamageCommand command;

    public ICommand Inject(DamageCommand command)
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
