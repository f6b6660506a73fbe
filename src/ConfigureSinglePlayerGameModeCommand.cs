using Svelto.Command;

/// <summary>
/// Sets the session up for a single player game mode: the mode it is told, with no lobby, not
/// ranked, not custom.
/// </summary>
internal sealed class ConfigureSinglePlayerGameModeCommand : ICommand
{
	GameModeType _gameMode;

	public ConfigureSinglePlayerGameModeCommand SetGameMode(GameModeType gameMode)
	{
		_gameMode = gameMode;
		return this;
	}

	public void Execute()
	{
		GameModeService.Configure(_gameMode, LobbyType.None, false, false, false);
	}
}
