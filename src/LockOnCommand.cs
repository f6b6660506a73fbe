/*
 * Command that stores the payload given to Inject as LockOnData and, when executed, routes it as a
 * LockOnNotification network event.
 */
using RCNetwork.Events;
using Svelto.Command;
using Svelto.Command.Dispatcher;
using Svelto.IoC;

internal sealed class LockOnCommand : IDispatchableCommandWithDependency, IDispatchableCommand, ICommand
{
	LockOnData _lockOnData;

	[Inject] public EventBroadcaster Broadcaster { private get; set; }

	public IDispatchableCommand Inject(object payload)
	{
		_lockOnData = payload as LockOnData;
		return this;
	}

	public void Execute()
	{
		Broadcaster.RouteEvent(NetworkEvent.LockOnNotification, _lockOnData);
	}
}
