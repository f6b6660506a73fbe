using System.Collections.Generic;

/// <summary>
/// The maps allowed in custom games for each game mode, and each map's name string key.
/// </summary>
internal sealed class CustomGamesAllowedMapsData
{
    public readonly Dictionary<GameModeType, List<string>> AllowedMaps;
    public readonly Dictionary<string, string> MapNameStrings;

    public CustomGamesAllowedMapsData(Dictionary<GameModeType, List<string>> allowedMaps, Dictionary<string, string> mapNameStrings)
    {
        AllowedMaps = allowedMaps;
        MapNameStrings = mapNameStrings;
    }
}
