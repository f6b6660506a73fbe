/// <summary>
/// The data of a chat channel that is joined.
/// </summary>
internal sealed class ChatChannelData
{
}
