/// <summary>
/// Implements PartyService and IFriendInviteHandler but declares no members of its own.
/// </summary>
internal sealed class PartyRequest : PartyService, IFriendInviteHandler
{
}
