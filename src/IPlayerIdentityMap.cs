using System.Collections.Generic;

/// <summary>
/// Maps a player's id to the player's name and to the name shown for the player. An id with no
/// entry has no name (null).
/// </summary>
internal sealed class IPlayerIdentityMap
{
    readonly Dictionary<int, string> _playerNames = new Dictionary<int, string>();
    readonly Dictionary<int, string> _displayNames = new Dictionary<int, string>();

    public string GetPlayerName(int playerId)
    {
        return Find(_playerNames, playerId);
    }

    public string FindPlayerName(int playerId)
    {
        return GetPlayerName(playerId);
    }

    public string GetDisplayName(int playerId)
    {
        return Find(_displayNames, playerId);
    }

    public string FindDisplayName(int playerId)
    {
        return GetDisplayName(playerId);
    }

    static string Find(Dictionary<int, string> names, int playerId)
    {
        string name;
        return names.TryGetValue(playerId, out name) ? name : null;
    }
}
