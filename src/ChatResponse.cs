/// <summary>
/// An empty class that is the data type ChatService2's listener receives.
/// </summary>
internal sealed class ChatResponse
{
}
