/// <summary>
/// A chat message sent down the signal chain, with the type of chat event it belongs to.
/// </summary>
internal sealed class ChatEventMessage
{
	public enum ChatEventType
	{
		ALL
	}

	readonly ChatEventType _type;
	readonly string _message;

	public ChatEventMessage(ChatEventType type, string message)
	{
		_type = type;
		_message = message;
	}

	public ChatEventType getMessageType()
	{
		return _type;
	}

	public string getMessage()
	{
		return _message;
	}
}
