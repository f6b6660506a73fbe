/// <summary>
/// A handler of server events, held by listener type in the binding context.
/// </summary>
internal interface IFriendInviteHandler
{
}
