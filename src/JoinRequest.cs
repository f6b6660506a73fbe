using Svelto.DataStructures;

/// <summary>
/// Everything the lobby's EnterBattle event carries: the players by name, the battle parameters,
/// the avatars and the clans.
/// </summary>
internal sealed class JoinRequest
{
    public readonly ReadOnlyDictionary<string, FriendRecord> players;
    public readonly GameModeResult gameParameters;
    public readonly ReadOnlyDictionary<string, AvatarDefinition> avatarDefinitions;
    public readonly ReadOnlyDictionary<string, ClanInfo> clanInfos;

    public JoinRequest(ReadOnlyDictionary<string, FriendRecord> players, GameModeResult gameParameters,
                       ReadOnlyDictionary<string, AvatarDefinition> avatarDefinitions, ReadOnlyDictionary<string, ClanInfo> clanInfos)
    {
        this.players = players;
        this.gameParameters = gameParameters;
        this.avatarDefinitions = avatarDefinitions;
        this.clanInfos = clanInfos;
    }

    public ReadOnlyDictionary<string, FriendRecord> PlayersByName { get { return players; } }

    public GameModeResult BattleParameters { get { return gameParameters; } }
}
