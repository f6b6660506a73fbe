using HighwayRacer;

using Server.Account.Friends;

/// <summary>
/// The handlers of the lobby's and the social server's events, each held under the listener
/// type it serves.
/// </summary>
internal sealed class ddd : BindingContext
{
    public ddd()
    {
        aoab<MatchFoundEvent, BattleDataHandler, JoinRequest>();
        aoab<AbandonEvent, LobbyErrorHandler, LobbyError>();
        aoab<FriendsChangedEvent, FriendInviteReceivedHandler, FriendInviteEventData>();
        aoab<bnx, ClanInviteCancelledHandler, HeaderDto[]>();
    }
}
