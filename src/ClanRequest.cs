/// <summary>
/// A clan service that is also a friend invite handler, with no members of its own.
/// </summary>
internal sealed class ClanRequest : ClanService, IFriendInviteHandler
{
}
