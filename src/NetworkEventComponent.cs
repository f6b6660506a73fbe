/*
 * When told it is unregistered, broadcasts a ClientUnregistered network event and then removes
 * itself from the context held by its injected weak reference; a false argument does nothing.
 */
using RCNetwork.Events;
using Svelto.DataStructures;
using Svelto.ES.Legacy;
using Svelto.IoC;

internal sealed class NetworkEventComponent : ComponentBase3, IComponentBase, IComponent
{
	[Inject]
	public EventBroadcaster EventDispatcher
	{
		private get;
		set;
	}

	[Inject]
	public WeakReference<IEntitySystemContext> ContextRef
	{
		private get;
		set;
	}

	bool _enabled;

	public void SetEnabled(bool enabled)
	{
		_enabled = enabled;
	}

	public void NotifyUnregistered(bool unregistered)
	{
		if (unregistered)
		{
			EventDispatcher.RouteEvent(NetworkEvent.ClientUnregistered, new SerializableBase());
			ContextRef.Target.RemoveComponent(this);
		}
	}
}
