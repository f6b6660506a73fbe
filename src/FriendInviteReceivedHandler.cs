/*
 * Handles the friend-invite-received event by reading the sender name, user id and clan name from
 * the Photon parameters. It then looks up the sender by name in the shared friend cache, reusing a
 * match or appending a new entry, and marks the entry invite-pending either way. Online state, an
 * avatar definition built from the status hashtable and any clan name are copied onto that entry.
 * Listeners then receive the sender details with a read-only view of the whole list.
 */
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;

internal sealed class FriendInviteReceivedHandler : PhotonEventHandlerBase<FriendInviteEventData>, FriendsChangedEvent,
                                                    IEventListenerWithData<FriendInviteEventData>, IFriendInviteHandler
{
    /// <summary>
    /// Keys into eventData.Parameters that ParseData reads.
    /// </summary>
    const byte SenderNameKey = 1;
    const byte IsOnlineKey   = 2;
    const byte StatusKey     = 9;
    const byte ClanNameKey   = 31;
    const byte UserIdKey     = 75;

    public override SocialEventCode GetEventCode()
    {
        return SocialEventCode.FriendInviteReceived;
    }

    protected override void ParseData(EventData eventData)
    {
        string senderName = (string)eventData.Parameters[SenderNameKey]; // friend name    
        string userId     = (string)eventData.Parameters[UserIdKey]; // friend userID
        string clanName   = (string)eventData.Parameters[ClanNameKey];

        // Creates the shared friend cache if nothing has set it yet, so the lookup below never
        // iterates a null list.
        if (ClientCache.Friends == null)
            ClientCache.Friends = new System.Collections.Generic.List<Friend>();

        int friendIndex = -1;
        // Matching is by name only. A match is reused and flagged pending rather than added again.
        for (int i = 0; i < ClientCache.Friends.Count; i++)
        {
            if (ClientCache.Friends[i].Name == senderName)
            {
                Utility.Console.LogWarning(" The user this friend request was received from already exists" +
                                           " in the frind list, incorrect assumption");
                ClientCache.Friends[i].InviteStatus = FriendInviteStatus.InvitePending;
                friendIndex = i;
                break;
            }
        }

        if (friendIndex == -1)
        {
            ClientCache.Friends.Add(new Friend(senderName,userId, FriendInviteStatus.InvitePending));
            friendIndex = ClientCache.Friends.Count - 1;
        }

        ClientCache.Friends[friendIndex].IsOnline = (bool)eventData.Parameters[IsOnlineKey];
        Hashtable hashtable                                          = (Hashtable)eventData.Parameters[StatusKey];
        ClientCache.Friends[friendIndex].SetNetworkStatus(
            new AvatarDefinition((bool)hashtable[StringLookup.iiz(115383458)],
                                 (int)hashtable[StringLookup.iiz(115383535)]));

        // A null clan name leaves any clan name already on a matched entry unchanged.
        if (clanName != null)
            ClientCache.Friends[friendIndex].ClanName = clanName;

        var gameEvent = new FriendInviteEventData(senderName, userId, ClientCache.Friends.AsReadOnly());

        NotifyListeners(gameEvent);
    }
}
