using System;
using System.Collections.Generic;

/// <summary>
/// The parameters of a battle: the host address and port, the map, the mode, when the message was
/// received, the network settings, the game's id, the template and the last flag of the message.
/// The short-named accessors read the same values in constructor order.
/// </summary>
internal sealed class GameModeResult
{
    public readonly string mapName;
    public readonly int location;
    public readonly string gameName;
    public readonly GameModeKey gameModeKey;
    public readonly DateTime messageTime;
    public readonly NetworkConfig networkConfig;
    public readonly Dictionary<string, string> properties;
    public readonly string extraInfo;
    public readonly int templateId;
    public readonly bool isBrawl;

    public GameModeResult(string mapName, int location, string gameName, GameModeKey gameModeKey, DateTime messageTime,
                          NetworkConfig networkConfig, Dictionary<string, string> properties, string extraInfo, int templateId, bool isBrawl)
    {
        this.mapName = mapName;
        this.location = location;
        this.gameName = gameName;
        this.gameModeKey = gameModeKey;
        this.messageTime = messageTime;
        this.networkConfig = networkConfig;
        this.properties = properties;
        this.extraInfo = extraInfo;
        this.templateId = templateId;
        this.isBrawl = isBrawl;
    }

    public string BattleMapName { get { return mapName; } }

    public int BattleLocation { get { return location; } }

    public string BattleGameName { get { return gameName; } }

    public GameModeKey BattleModeKey { get { return gameModeKey; } }

    public NetworkConfig BattleNetworkConfig { get { return networkConfig; } }

    public string BattleExtraInfo { get { return extraInfo; } }

    public bool IsBrawlBattle { get { return isBrawl; } }

    public bool autoRegenEnabled { get { return isBrawl; } }
}
