/// <summary>
/// The custom game chat settings: whether the chat decoration is shown.
/// </summary>
internal sealed class CustomGameChatSettings
{
	public readonly bool chatVisible;

	public CustomGameChatSettings(bool chatVisible)
	{
		this.chatVisible = chatVisible;
	}
}
