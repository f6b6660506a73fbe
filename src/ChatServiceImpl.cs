using System.Collections.Generic;

/// <summary>
/// Keeps the chat flags and event data it is given, and the FSM it is configured with.
/// </summary>
internal sealed class ChatServiceImpl : ChatService
{
	readonly Dictionary<string, bool> _flags = new Dictionary<string, bool>();
	readonly Dictionary<ChatFsmEvent, string> _eventData = new Dictionary<ChatFsmEvent, string>();
	PlayMakerFSM _fsm;
	PlayMaker.PlayMakerFSMConfig _config;

	public void SetFlag(string name, bool value)
	{
		_flags[name] = value;
	}

	public void SetEventData(ChatFsmEvent fsmEvent, string data)
	{
		_eventData[fsmEvent] = data;
	}

	public void Configure(PlayMakerFSM fsm, PlayMaker.PlayMakerFSMConfig config)
	{
		_fsm = fsm;
		_config = config;
	}

	public void Attach(PlayMakerFSM fsm)
	{
		_fsm = fsm;
	}
}
