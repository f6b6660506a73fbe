/*
 * Turns a Photon hashtable describing a room into typed collections: ready and invited lists of
 * player ids and names, a state per player, room properties and per-player avatar definitions.
 * Players sit in numbered slots. ParseRoomData puts each id and name at its slot, then compacts
 * the slots into lists, so list order follows slot numbers. Clone copies ids, names, states and
 * properties into new collections, while the copy's PlayerInfos starts empty.
 */
using System;
using System.Collections.Generic;

internal sealed class RoomSnapshot
{
    /// <summary>
    /// Avatar data keyed by each player info entry's key; only parsing fills it.
    /// </summary>
    public readonly System.Collections.Generic.Dictionary<string, AvatarDefinition> PlayerInfos;

    /// <summary>
    /// State per player id; a later entry for the same id overwrites the earlier one.
    /// </summary>
    public readonly System.Collections.Generic.Dictionary<string, Display.PlayerState> PlayerStates;

    public readonly System.Collections.Generic.Dictionary<string, string> RoomProperties;

    public readonly System.Collections.Generic.List<string> ReadyPlayerIds;
    public readonly System.Collections.Generic.List<string> ReadyPlayerNames;

    public readonly System.Collections.Generic.List<string> InvitedPlayerIds;
    public readonly System.Collections.Generic.List<string> InvitedPlayerNames;

    public string RoomName;

    public string RoomId;
    public RoomSnapshot(object data)
    {
        this.RoomProperties = new System.Collections.Generic.Dictionary<string, string>();
        this.PlayerStates = new System.Collections.Generic.Dictionary<string, Display.PlayerState>();
        this.ReadyPlayerIds = new System.Collections.Generic.List<string>();
        this.ReadyPlayerNames = new System.Collections.Generic.List<string>();
        this.InvitedPlayerIds = new System.Collections.Generic.List<string>();
        this.InvitedPlayerNames = new System.Collections.Generic.List<string>();
        this.PlayerInfos = new System.Collections.Generic.Dictionary<string, AvatarDefinition>();
        this.ParseRoomData(data);
    }

    /// <summary>
    /// Every collection is copied into a new instance, so changes to the copy's lists and
    /// dictionaries do not reach the source snapshot.
    /// </summary>
    private RoomSnapshot(string roomId, string roomName, System.Collections.Generic.IEnumerable<string> readyPlayerIds, System.Collections.Generic.IEnumerable<string> readyPlayerNames, System.Collections.Generic.IDictionary<string, Display.PlayerState> playerStates, System.Collections.Generic.IEnumerable<string> invitedPlayerIds, System.Collections.Generic.IEnumerable<string> invitedPlayerNames, System.Collections.Generic.IDictionary<string, string> roomProperties)
    {
        this.RoomId = roomId;
        this.RoomName = roomName;
        this.ReadyPlayerIds = new System.Collections.Generic.List<string>();
        this.InvitedPlayerIds = new System.Collections.Generic.List<string>();
        this.ReadyPlayerIds = new System.Collections.Generic.List<string>(readyPlayerIds);
        this.InvitedPlayerIds = new System.Collections.Generic.List<string>(invitedPlayerIds);
        this.PlayerStates = new System.Collections.Generic.Dictionary<string, Display.PlayerState>();
        this.ReadyPlayerNames = new System.Collections.Generic.List<string>();
        this.InvitedPlayerNames = new System.Collections.Generic.List<string>();
        this.RoomProperties = new System.Collections.Generic.Dictionary<string, string>();
        this.ReadyPlayerNames = new System.Collections.Generic.List<string>(readyPlayerNames);
        this.InvitedPlayerNames = new System.Collections.Generic.List<string>(invitedPlayerNames);
        this.PlayerStates = new System.Collections.Generic.Dictionary<string, Display.PlayerState>(playerStates);
        this.RoomProperties = new System.Collections.Generic.Dictionary<string, string>(roomProperties);
        this.PlayerInfos = new System.Collections.Generic.Dictionary<string, AvatarDefinition>();
    }

    internal RoomSnapshot Clone()
    {
        RoomSnapshot copy = new RoomSnapshot(
            this.RoomId, this.RoomName, this.ReadyPlayerIds, this.ReadyPlayerNames, this.PlayerStates,
            this.InvitedPlayerIds, this.InvitedPlayerNames, this.RoomProperties);
        return copy;
    }

    private void ParseRoomData(object data)
    {
        // The data must be a Photon Hashtable; any other type throws InvalidCastException here.
        ExitGames.Client.Photon.Hashtable roomData = (ExitGames.Client.Photon.Hashtable)data;
        this.PlayerInfos.Clear();
        this.RoomProperties.Clear();
        this.RoomId = (string)roomData[StringLookup.iiz(115378160)];
        this.RoomName = (string)roomData[StringLookup.iiz(115377925)];
        ExitGames.Client.Photon.Hashtable playerIds = (ExitGames.Client.Photon.Hashtable)roomData[StringLookup.iiz(115377941)];
        
        // Slot arrays are sized by the number of ids. Every id key, converted to int, must
        // therefore lie in 0..count-1, or the store below throws.
        int count = playerIds.Count;
        string[] readyIds = new string[count];
        string[] invitedIds = new string[count];
        
        ExitGames.Client.Photon.Hashtable playerNames = (ExitGames.Client.Photon.Hashtable)roomData[StringLookup.iiz(115377963)];
        ExitGames.Client.Photon.Hashtable pendingInvites = (ExitGames.Client.Photon.Hashtable)roomData[StringLookup.iiz(115377996)];
        ExitGames.Client.Photon.Hashtable invitedPlayers = (ExitGames.Client.Photon.Hashtable)roomData[StringLookup.iiz(115377986)];
        ExitGames.Client.Photon.Hashtable roomProperties = (ExitGames.Client.Photon.Hashtable)roomData[StringLookup.iiz(115378029)];
        ExitGames.Client.Photon.Hashtable playerInfos = (ExitGames.Client.Photon.Hashtable)roomData[StringLookup.iiz(115378018)];
        ExitGames.Client.Photon.Hashtable matchmakingStatuses = (ExitGames.Client.Photon.Hashtable)roomData[StringLookup.iiz(115378035)];


        // Name slot arrays are sized by the name count in the same way.
        int nameCount = playerNames.Count;
        string[] readyNames = new string[nameCount];
        string[] invitedNames = new string[nameCount];
        
        foreach (System.Collections.DictionaryEntry idEntry in playerIds) {
            string playerId = (string)idEntry.Value;
            int index = System.Convert.ToInt32(idEntry.Key);
            // A player whose id appears among the invited players' values goes to the invited
            // slot, otherwise to the ready slot. Example: ids {0:"a", 1:"b"} with "b" invited give
            // readyIds ["a", null] and invitedIds [null, "b"].
            if (invitedPlayers.ContainsValue(idEntry.Value)) {
                invitedIds[index] = playerId;
            } else {
                readyIds[index] = playerId;
            }
            // State precedence: Ready by default, Invited when a pending invite names the player,
            // and a matchmaking status of InBattle or Queuing overrides both.
            Display.PlayerState playerState = Display.PlayerState.Ready;
            if (pendingInvites.ContainsValue(playerId)) {
                playerState = Display.PlayerState.Invited;
            }
            // Each player id needs an entry in the status table that unboxes to MatchmakingStatus.
            MatchmakingStatus status = (MatchmakingStatus)matchmakingStatuses[playerId];
            if (status == MatchmakingStatus.InBattle) {
                playerState = Display.PlayerState.InBattle;
            } else if (status == MatchmakingStatus.Queuing) {
                playerState = Display.PlayerState.InQueue;
            }
            this.PlayerStates[playerId] = playerState;
        }
        foreach (System.Collections.DictionaryEntry nameEntry in playerNames) {
            string playerName = (string)nameEntry.Value;
            int nameIndex = System.Convert.ToInt32(nameEntry.Key);
            // The id in the same slot decides whether the name joins the invited or the ready
            // slots, so names stay paired with their ids.
            if (invitedPlayers.ContainsValue(playerIds[nameIndex])) {
                invitedNames[nameIndex] = playerName;
            } else {
                readyNames[nameIndex] = playerName;
            }
        }
        // Compaction skips empty slots, so the example above yields ReadyPlayerIds ["a"] and
        // InvitedPlayerIds ["b"] in slot order.
        for (int i = 0; i < count; i++) {
            if (readyIds[i] != null) {
                this.ReadyPlayerIds.Add(readyIds[i]);
            }
            if (invitedIds[i] != null) {
                this.InvitedPlayerIds.Add(invitedIds[i]);
            }
        }
        // A name is added only where the id slot at the same index is filled, so each name list
        // lines up with its id list.
        for (int j = 0; j < nameCount; j++) {
            if (readyIds[j] != null) {
                this.ReadyPlayerNames.Add(readyNames[j]);
            }
            if (invitedIds[j] != null) {
                this.InvitedPlayerNames.Add(invitedNames[j]);
            }
        }
        // Properties were cleared above, so Add never meets an earlier key; both keys and values
        // must be strings.
        foreach (System.Collections.DictionaryEntry propertyEntry in roomProperties) {
            string key = (string)propertyEntry.Key;
            string value = (string)propertyEntry.Value;
            this.RoomProperties.Add(key, value);
        }
        foreach (System.Collections.DictionaryEntry infoEntry in playerInfos) {
            ExitGames.Client.Photon.Hashtable playerInfo = (ExitGames.Client.Photon.Hashtable)infoEntry.Value;
            // Each info value is itself a hashtable holding a bot flag and a bot level. Both are
            // read with Convert, so any convertible type is accepted.
            bool isBot = System.Convert.ToBoolean(playerInfo[StringLookup.iiz(115383458)]);
            int botLevel = System.Convert.ToInt32(playerInfo[StringLookup.iiz(115377812)]);
            AvatarDefinition avatarDefinition = new AvatarDefinition(isBot, botLevel);
            this.PlayerInfos.Add((string)infoEntry.Key, avatarDefinition);
        }
    }
}
