using System.Collections.Generic;
using RCNetwork.Events;
using Svelto.Command.Dispatcher;

/// <summary>
/// Routes each network event to the command registered for it: the data is injected into the
/// command, which is then executed. Events with no registered command are dropped.
/// </summary>
internal sealed class RepositoryServiceImpl : EventBroadcaster
{
	readonly Dictionary<NetworkEvent, IDispatchableCommand> _commands = new Dictionary<NetworkEvent, IDispatchableCommand>();

	public void RegisterCommand(NetworkEvent networkEvent, IDispatchableCommand command)
	{
		_commands[networkEvent] = command;
	}

	public void RegisterCommand<T>(NetworkEvent networkEvent, IDispatchableCommand command) where T : SerializableBase
	{
		_commands[networkEvent] = command;
	}

	public void RouteEvent(NetworkEvent networkEvent, SerializableBase data)
	{
		Route(networkEvent, data);
	}

	public void RouteReply(NetworkEvent networkEvent, SerializableBase data)
	{
		Route(networkEvent, data);
	}

	public void RouteNotification(NetworkEvent networkEvent, SerializableBase data)
	{
		Route(networkEvent, data);
	}

	public void RouteBytes<T>(NetworkEvent networkEvent, T data, byte[] bytes)
	{
		Route(networkEvent, data);
	}

	void Route(NetworkEvent networkEvent, object data)
	{
		IDispatchableCommand command;
		if (!_commands.TryGetValue(networkEvent, out command))
			return;

		IDispatchableCommandWithDependency withDependency = command as IDispatchableCommandWithDependency;
		if (withDependency != null)
			withDependency.Inject(data);
		command.Execute();
	}
}
