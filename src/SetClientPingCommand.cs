/*
 * Command that routes its injected data as a SetClientPing network event. The as cast stores null
 * when the data is not a SerializableRecord, and Execute routes that null unchanged.
 */
using Svelto.Command;
using Svelto.Command.Dispatcher;
using Svelto.IoC;
using RCNetwork.Events;

internal sealed class SetClientPingCommand : IDispatchableCommandWithDependency
{
    [Inject]
    public EventBroadcaster Dispatcher { private get; set; }

    SerializableRecord data;

    public IDispatchableCommand Inject(object data)
    {
        this.data = data as SerializableRecord;

        return this;
    }
    
    public void Execute()
    { 
        Dispatcher.RouteEvent(NetworkEvent.SetClientPing, data);
    }
}
