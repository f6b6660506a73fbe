using System;
using System.Collections.Generic;
using RCNetwork.Events;
using Svelto.Command.Dispatcher;
using Svelto.IoC;

/// <summary>
/// Sends the client's network events to the game server through its connection, and routes each
/// event that comes in from the game server to the command registered for its code: the data is
/// injected into the command, which is then executed. A command registered with a data type gets
/// that type read from the event's bytes. Events with no registered command are dropped.
/// </summary>
internal sealed class RepositoryServiceImpl : EventBroadcaster, IInitialize
{
	readonly Dictionary<NetworkEvent, IDispatchableCommand> _commands = new Dictionary<NetworkEvent, IDispatchableCommand>();
	readonly Dictionary<NetworkEvent, Type> _dataTypes = new Dictionary<NetworkEvent, Type>();

	[Inject] internal IConnectionHandler Connection { private get; set; }

	public void OnDependenciesInjected()
	{
		Connection.AddEventListener(Receive);
	}

	public void RegisterCommand(NetworkEvent networkEvent, IDispatchableCommand command)
	{
		_commands[networkEvent] = command;
		_dataTypes.Remove(networkEvent);
	}

	public void RegisterCommand<T>(NetworkEvent networkEvent, IDispatchableCommand command) where T : SerializableBase
	{
		_commands[networkEvent] = command;
		_dataTypes[networkEvent] = typeof(T);
	}

	public void RouteEvent(NetworkEvent networkEvent, SerializableBase data)
	{
		Connection.SendEvent((byte)networkEvent, data.Serialize());
	}

	public void RouteReply(NetworkEvent networkEvent, SerializableBase data)
	{
		Connection.SendEvent((byte)networkEvent, data.Serialize());
	}

	public void RouteNotification(NetworkEvent networkEvent, SerializableBase data)
	{
		Connection.SendEvent((byte)networkEvent, data.Serialize());
	}

	public void RouteBytes<T>(NetworkEvent networkEvent, T data, byte[] bytes)
	{
		Connection.SendEvent((byte)networkEvent, bytes);
	}

	void Receive(byte eventCode, object content)
	{
		NetworkEvent networkEvent = (NetworkEvent)eventCode;
		IDispatchableCommand command;
		if (!_commands.TryGetValue(networkEvent, out command))
			return;

		Type dataType;
		if (_dataTypes.TryGetValue(networkEvent, out dataType))
			content = Activator.CreateInstance(dataType, content);

		IDispatchableCommandWithDependency withDependency = command as IDispatchableCommandWithDependency;
		if (withDependency != null)
			withDependency.Inject(content);
		command.Execute();
	}
}
