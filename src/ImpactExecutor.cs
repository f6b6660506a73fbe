/*
 * Command that routes its injected ImpactCommand as a FireMiss reply through the injected
 * EventBroadcaster. Inject returns the command itself, so Execute can be chained.
 */
using Svelto.Command;
using Svelto.IoC;
using RCNetwork.Events;

internal sealed class ImpactExecutor : IInjectableCommand<ImpactCommand>
{
    [Inject]
    public EventBroadcaster Dispatcher { private get; set; }

    ImpactCommand impact;

    public ICommand Inject(ImpactCommand impact)
    {
        this.impact = impact;
        return this;
    }

    public void Execute()
    {
        Dispatcher.RouteReply(NetworkEvent.FireMiss, impact);
    }
}
