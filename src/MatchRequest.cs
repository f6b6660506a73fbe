/// <summary>
/// Typed as both MatchService and IFriendInviteHandler, with no members declared here.
/// </summary>
internal sealed class MatchRequest : MatchService, IFriendInviteHandler
{
}
