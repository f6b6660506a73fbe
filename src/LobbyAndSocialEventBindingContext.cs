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
        Bind<MatchFoundEvent, BattleDataHandler, JoinRequest>();
        Bind<AbandonEvent, LobbyErrorHandler, LobbyError>();
        Bind<JoinedEvent, LobbyJoinErrorHandler, LobbyError>();
        Bind<KickEvent, LobbyKickHandler, LobbyError>();
        Bind<HostFoundEvent, HostFoundHandler, LobbyServiceLayer.Host, NetworkConfig>();
        Bind<StatusEvent, ClientStatusHandler, ClientStore>();
        Bind<FriendsChangedEvent, FriendInviteReceivedHandler, FriendInviteEventData>();
        Bind<ClanInviteCancelledEvent, ClanInviteCancelledHandler, HeaderDto[]>();
    }
}
