using Svelto.Command;
using Svelto.IoC;

/// <summary>
/// Stores the map, location and network config of the battle being joined in the matchmaking
/// service; SetBattle must be called before Execute.
/// </summary>
internal sealed class GameModeCommand : ICommand
{
	string _mapName;
	int _location;
	NetworkConfig _networkConfig;

	[Inject]
	internal MatchmakingService Matchmaking { private get; set; }

	public void SetBattle(string mapName, int location, NetworkConfig networkConfig)
	{
		_mapName = mapName;
		_location = location;
		_networkConfig = networkConfig;
	}

	public void Execute()
	{
		Matchmaking.SetBattle(_mapName, _location, _networkConfig);
	}
}
