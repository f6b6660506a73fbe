/// <summary>
/// What a launch into a map needs: the map file, the ranked and custom-game flags, the game mode
/// and the lobby it came from.
/// </summary>
internal sealed class BuildModeLaunchRequest
{
	public readonly string mapFileName;
	public readonly string modeKey;
	public readonly bool isRanked;
	public readonly bool isCustomGame;
	public readonly GameModeType gameModeType;
	public readonly LobbyType lobbyType;

	public BuildModeLaunchRequest(string mapFileName, string modeKey)
	{
		this.mapFileName = mapFileName;
		this.modeKey = modeKey;
		lobbyType = LobbyType.None;
	}

	public BuildModeLaunchRequest(string mapFileName, bool isRanked, bool isCustomGame, GameModeType gameModeType, LobbyType lobbyType)
	{
		this.mapFileName = mapFileName;
		this.isRanked = isRanked;
		this.isCustomGame = isCustomGame;
		this.gameModeType = gameModeType;
		this.lobbyType = lobbyType;
	}
}
