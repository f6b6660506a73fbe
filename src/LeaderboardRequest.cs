/// <summary>
/// Both a LeaderboardService and an IFriendInviteHandler, declaring no members of its own.
/// </summary>
internal sealed class LeaderboardRequest : LeaderboardService, IFriendInviteHandler
{
}
