/*
 * Process-wide static fields hold the state of the battle being entered, so every reader sees the
 * last value written. Nothing here resets them between battles.
 */
using System;
using System.Collections.Generic;
using Svelto.DataStructures;

/// <summary>
/// The state of the battle being entered, filled from the lobby's EnterBattle event before it is
/// dispatched.
/// </summary>
internal static class BattleStateStore
{
    public static HashSet<int> teamIds;
    public static ReadOnlyDictionary<string, AvatarDefinition> avatarDefinitions;
    /// <summary>
    /// Stays null until it is assigned. BattlePlayersRequest treats null as no battle entered and
    /// reports failure instead of answering.
    /// </summary>
    public static ReadOnlyDictionary<string, FriendRecord> players;
    public static int localTeamId = -1;
    public static int templateId = -1;
    public static bool isBrawl;
    public static string extraInfo;
    public static GameModeKey gameModeKey;
    public static string mapName;
    public static int location;
    public static string gameName;
    public static NetworkConfig networkConfig;
    public static DateTime messageTime;

    /// <summary>
    /// Unlike the other fields, clan infos are reached only through SetClanInfos and GetClanInfos.
    /// The dictionary reference is stored as given.
    /// </summary>
    static ReadOnlyDictionary<string, ClanInfo> _clanInfos;

    public static void SetClanInfos(ReadOnlyDictionary<string, ClanInfo> clanInfos)
    {
        _clanInfos = clanInfos;
    }

    public static ReadOnlyDictionary<string, ClanInfo> GetClanInfos()
    {
        return _clanInfos;
    }
}
