using HighwayRacer;

using Server.Account.Friends;

/// <summary>
/// The handlers of the lobby's and the social server's events, each held under the listener
/// type it serves.
/// </summary>
internal sealed class LobbyAndSocialEventBindingContext : BindingContext
{
    public LobbyAndSocialEventBindingContext()
    {
        aoab<MatchFoundEvent, BattleDataHandler, JoinRequest>();
        aoab<AbandonEvent, LobbyErrorHandler, LobbyError>();
        aoab<JoinedEvent, LobbyJoinErrorHandler, LobbyError>();
        aoab<KickEvent, LobbyKickHandler, LobbyError>();
        aoab<HostFoundEvent, HostFoundHandler, LobbyServiceLayer.Host, NetworkConfig>();
        aoab<StatusEvent, ClientStatusHandler, ClientStore>();
        aoab<FriendsChangedEvent, FriendInviteReceivedHandler, FriendInviteEventData>();
        aoab<ClanInviteCancelledEvent, ClanInviteCancelledHandler, HeaderDto[]>();
    }
}
