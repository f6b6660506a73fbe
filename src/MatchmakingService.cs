using Svelto.DataStructures;

/// <summary>
/// The battle matchmaking found: its map, location and network config (set by GameModeCommand)
/// and its players (SetPlayers).
/// </summary>
internal sealed class MatchmakingService
{
	public string mapName { get; private set; }
	public int location { get; private set; }
	public NetworkConfig networkConfig { get; private set; }
	public ReadOnlyDictionary<string, FriendRecord> players { get; private set; }

	internal void SetBattle(string mapName, int location, NetworkConfig networkConfig)
	{
		this.mapName = mapName;
		this.location = location;
		this.networkConfig = networkConfig;
	}

	public void SetPlayers(ReadOnlyDictionary<string, FriendRecord> players)
	{
		this.players = players;
	}
}
