/// <summary>
/// The custom game chat settings: whether the chat decoration is shown.
/// </summary>
internal sealed class CustomGameChatSettings
{
	public readonly bool ytj;

	public CustomGameChatSettings(bool chatVisible)
	{
		ytj = chatVisible;
	}
}
