/// <summary>
/// A chat service that is also a friend invite handler, with no members of its own.
/// </summary>
internal sealed class ChatRequest : ChatService2, IFriendInviteHandler
{
}
