/*
 * Handles the lobby's EnterBattle event by turning the event's parameter dictionary into a
 * JoinRequest, copying that request into the static BattleStateStore, and then dispatching it.
 * ParseBattleData does these steps in order. It reads the map, mode and network fields by byte
 * key. It builds one FriendRecord per entry of the player Hashtable array, collecting avatar and
 * clan entries as it goes. Finally it groups players into numbered parties. ApplyBattleState runs
 * before Dispatch, so anything a listener reads from BattleStateStore during dispatch already
 * holds the new battle's data. Both helpers are static and internal, so they can also be called
 * without an event.
 */
using System;
using System.Collections.Generic;
using Authentication;
using ExitGames.Client.Photon;
using LobbyServiceLayer.Photon;
using SocialServiceLayer;
using Svelto.DataStructures;

internal sealed class BattleDataHandler : GenericEventHandler<JoinRequest>, MatchFoundEvent, IEventListenerWithData<JoinRequest>, IFriendInviteHandler
{
    public BattleDataHandler()
    {
    }

    public override LobbyEventCode EventCodeToHandle()
    {
        return LobbyEventCode.EnterBattle;
    }

    /// <summary>
    /// The battle is stamped with the local UTC receive time. ParseBattleData passes it unchanged
    /// into GameModeResult, and ApplyBattleState stores it as messageTime.
    /// </summary>
    protected override void OnEventReceived(EventData eventData)
    {
        JoinRequest joinRequest = ParseBattleData(eventData.Parameters, DateTime.UtcNow);

        ApplyBattleState(joinRequest);

        Dispatch(joinRequest);
    }

    /// <summary>
    /// Collects the distinct team ids of all players and finds the local user's team by a
    /// culture-aware, case-insensitive name match. localTeamId stays -1 when the local user is not
    /// among the players. If several entries match, the last one iterated wins.
    /// </summary>
    internal static void ApplyBattleState(JoinRequest joinRequest)
    {
        HashSet<int> teamIds = new HashSet<int>();
        int localTeamId = -1;
        ReadOnlyDictionary<string, FriendRecord> players = joinRequest.players;

        foreach (var player in players)
        {
            string username = player.Key;
            FriendRecord playerRecord = player.Value;
            teamIds.Add(playerRecord.teamId);
            if (string.Equals(username, Authentication.User.Username, StringComparison.CurrentCultureIgnoreCase))
            {
                localTeamId = playerRecord.teamId;
            }
        }

        // Each of these store fields is overwritten on every call, so values from a previous
        // battle do not survive.
        BattleStateStore.teamIds = teamIds;
        BattleStateStore.avatarDefinitions = joinRequest.avatarDefinitions;
        BattleStateStore.SetClanInfos(joinRequest.clanInfos);
        BattleStateStore.players = players;
        BattleStateStore.localTeamId = localTeamId;

        GameModeResult gameParameters = joinRequest.gameParameters;
        BattleStateStore.templateId = gameParameters.templateId;
        BattleStateStore.isBrawl = gameParameters.isBrawl;
        BattleStateStore.extraInfo = gameParameters.extraInfo;
        BattleStateStore.gameModeKey = gameParameters.gameModeKey;
        BattleStateStore.mapName = gameParameters.mapName;
        BattleStateStore.location = gameParameters.location;
        BattleStateStore.gameName = gameParameters.gameName;
        BattleStateStore.networkConfig = gameParameters.networkConfig;
        BattleStateStore.messageTime = gameParameters.messageTime;
    }

    /// <summary>
    /// Every parameter except key 28 is read with an indexer and a direct cast. A missing key
    /// throws KeyNotFoundException, and a value of another type throws InvalidCastException.
    /// templateId alone falls back to -1 when its key is absent.
    /// </summary>
    internal static JoinRequest ParseBattleData(Dictionary<byte, object> eventParameters, DateTime messageTime)
    {
        string mapName = (string)eventParameters[(byte)6];
        int location = (int)eventParameters[(byte)7];
        string gameName = (string)eventParameters[(byte)8];
        GameModeType gameModeType = (GameModeType)eventParameters[(byte)1];
        string extraInfo = (string)eventParameters[(byte)40];
        bool isCustomGame = (bool)eventParameters[(byte)25];
        bool isRanked = (bool)eventParameters[(byte)27];

        int templateId = -1;
        if (eventParameters.ContainsKey((byte)28))
        {
            templateId = (int)eventParameters[(byte)28];
        }
        bool isBrawl = (bool)eventParameters[(byte)42];

        Hashtable[] playerList = (Hashtable[])eventParameters[(byte)5];
        var players = new Dictionary<string, FriendRecord>(playerList.Length);
        var avatars = new Dictionary<string, AvatarDefinition>();
        var clans = new Dictionary<string, ClanInfo>();
        var partyMembersByLeader = new Dictionary<string, List<string>>();

        for (int i = 0; i < playerList.Length; i++)
        {
            Hashtable playerData = playerList[i];
            // The username is the key of players, avatars and clans, so two entries with the same
            // username make players.Add throw ArgumentException.
            string username = playerData[StringLookup.Get(115383471)].ToString();
            string displayName = String.Empty;

            // The display-name key must exist, or an exception naming the index and username is
            // thrown. Its value may be null, in which case the username is used instead.
            if (playerData.ContainsKey(StringLookup.Get(115367071)))
            {
                if (playerData[StringLookup.Get(115367071)] != null)
                {
                    displayName = playerData[StringLookup.Get(115367071)].ToString();
                }
                else
                {
                    displayName = playerData[StringLookup.Get(115383471)].ToString();
                }
            }
            else
            {
                throw new Exception(StringLookup.Get(115367081) + i + StringLookup.Get(115367107) + username + StringLookup.Get(115397527));
            }

            string title = playerData[StringLookup.Get(115367123)].ToString();
            byte[] customAvatarBytes = (byte[])playerData[StringLookup.Get(115367139)];
            byte[] clanAvatarBytes = (byte[])playerData[StringLookup.Get(115367153)];
            string idString = playerData[StringLookup.Get(115366913)].ToString();
            string matchStats = playerData[StringLookup.Get(115366931)].ToString();
            string partyLeaderName = playerData[StringLookup.Get(115366973)].ToString();
            // These counts and flags go through Convert rather than a direct cast, so any
            // convertible value is accepted and a null value becomes 0 or false.
            int xpRank = Convert.ToInt32(playerData[StringLookup.Get(115366963)]);
            bool isPremium = Convert.ToBoolean(playerData[StringLookup.Get(115366982)]);
            int[] au = (int[])playerData[StringLookup.Get(115366999)];
            string personalMessage = playerData[StringLookup.Get(115367009)].ToString();
            int cubeCount = Convert.ToInt32(playerData[StringLookup.Get(115366797)]);
            bool useCustomAvatar = (bool)playerData[StringLookup.Get(115383458)];
            int avatarId;
            // A custom avatar forces avatarId to 0, so the avatar-id key is only read when the
            // avatar is not custom.
            if (useCustomAvatar)
            {
                avatarId = 0;
            }
            else
            {
                avatarId = (int)playerData[StringLookup.Get(115383535)];
            }
            int tierLevel = (int)playerData[StringLookup.Get(115366791)];
            int teamId = (int)playerData[StringLookup.Get(115366802)];
            int playerId = (int)playerData[StringLookup.Get(115366821)];

            Dictionary<int, int> xpTypes = (Dictionary<int, int>)playerData[StringLookup.Get(115366838)];
            bool hasGeneratedAvatar = (bool)playerData[StringLookup.Get(115366848)];
            AvatarDefinition avatar;
            // A generated avatar takes its id from the username via AvatarTextureFactory and is
            // not recorded in avatars. Only non-generated avatars go into that dictionary.
            if (hasGeneratedAvatar)
            {
                avatar = new AvatarDefinition(false, AvatarTextureFactory.GetAvatarId(username));
            }
            else
            {
                avatar = new AvatarDefinition(useCustomAvatar, avatarId);
                avatars.Add(username, avatar);
            }

            string clanName = null;
            bool clanUsesCustomAvatar = false;
            int clanAvatarId = 0;

            // Clan data is optional, but when the clan-name key exists, the clan custom-avatar and
            // clan avatar-id keys must exist too. The ClanInfo kept here carries only the name,
            // with an empty description, Closed type and 1.
            if (playerData.ContainsKey(StringLookup.Get(115366875)))
            {
                clanName = (string)playerData[StringLookup.Get(115366875)];
                clanUsesCustomAvatar = (bool)playerData[StringLookup.Get(115366890)];
                clanAvatarId = (int)playerData[StringLookup.Get(115366668)];
                if (!clans.ContainsKey(username))
                {
                    clans.Add(username, new ClanInfo(clanName, string.Empty, ClanType.Closed, 1));
                }
            }

            // A player counts as a member when a leader name is set and differs from its own,
            // ignoring case. The leader itself is added to its party's list below, when it has
            // members in this battle.
            bool isPartyMember = !string.IsNullOrEmpty(partyLeaderName) && string.Compare(username, partyLeaderName, StringComparison.OrdinalIgnoreCase) != 0;
            if (isPartyMember)
            {
                // Groups are keyed by the leader name exactly as sent, so leader names that differ
                // only in case form separate groups.
                if (!partyMembersByLeader.ContainsKey(partyLeaderName))
                {
                    partyMembersByLeader.Add(partyLeaderName, new List<string>());
                }
                partyMembersByLeader[partyLeaderName].Add(username);
            }

            // A player without a clan still gets a clan avatar of (false, 0) and a null clanName.
            AvatarDefinition clanAvatar = new AvatarDefinition(clanUsesCustomAvatar, clanAvatarId);
            players.Add(username, new FriendRecord(username, displayName, title, customAvatarBytes, (uint)xpRank, isPremium, personalMessage, cubeCount, tierLevel, teamId, avatar, clanName, clanAvatar, hasGeneratedAvatar, idString, matchStats, au, playerId, xpTypes, clanAvatarBytes));
        }

        // Each party is keyed by its alphabetically first member, so the SortedList order, and
        // with it each platoonId, does not depend on the order in which players arrived.
        var partiesByFirstMember = new SortedList<string, List<string>>();
        foreach (var party in partyMembersByLeader)
        {
            List<string> members = party.Value;
            // The leader is added only when it is itself one of the parsed players. Otherwise the
            // party holds just its members.
            if (players.ContainsKey(party.Key) && !members.Contains(party.Key))
            {
                members.Add(party.Key);
            }
            members.Sort();
            // Add throws ArgumentException if two parties share the same first member.
            partiesByFirstMember.Add(members[0], members);
        }

        // Example: leader zed has members bob and amy, and leader cal has member dan, all present.
        // The lists become [amy, bob, zed] keyed amy and [cal, dan] keyed cal. So amy, bob and zed
        // get platoonId 0, and cal and dan get 1. Players in no party are not touched here.
        int partyIndex = 0;
        foreach (var party in partiesByFirstMember)
        {
            foreach (string memberName in party.Value)
            {
                FriendRecord member = players[memberName];
                member.platoonId = partyIndex;
            }
            partyIndex++;
        }

        Hashtable cgGameBackendData = (Hashtable)eventParameters[(byte)23];
        // The backend Hashtable under key 23 is passed whole to the NetworkConfig constructor.
        NetworkConfig networkConfig = new NetworkConfig(cgGameBackendData);

        GameModeKey gameModeKey = new GameModeKey(gameModeType, isRanked, isCustomGame);
        GameModeResult gameParameters = new GameModeResult(mapName, location, gameName, gameModeKey, messageTime, networkConfig, null, extraInfo, templateId, isBrawl);

        // All three collections are wrapped read-only before return. Note that clans is keyed by
        // player username, not by clan name.
        JoinRequest returnValue = new JoinRequest(new ReadOnlyDictionary<string, FriendRecord>(players), gameParameters, new ReadOnlyDictionary<string, AvatarDefinition>(avatars), new ReadOnlyDictionary<string, ClanInfo>(clans));
        return returnValue;
    }
}
