using UnityEngine;

/// <summary>
/// The game mode of the current session: its type, lobby, ranked/custom flags and start time.
/// The lobby sets it through Configure before a match; Start (StartSession) records the start time and
/// runs the routines queued for the start; ResetSession returns to the defaults. Listeners of
/// world switches are added and removed here, and told when the program enters the match's world.
/// </summary>
internal sealed class GameModeService : IGameModeService, Svelto.Context.IWaitForFrameworkInitialization
{
	static GameModeType _gameModeType;
	static LobbyType _lobbyType = LobbyType.None;
	static bool _isRanked;
	static bool _isCustomGame;
	static bool _isCustomRulesActive;
	static float _startTime;
	static Svelto.Tasks.ParallelTaskCollection _startRoutines = new Svelto.Tasks.ParallelTaskCollection();
	static System.Action<WorldSwitchMode> _onWorldSwitched;

	internal static void Configure(GameModeType gameModeType, LobbyType lobbyType, bool isRanked, bool isCustomGame, bool isCustomRulesActive)
	{
		_gameModeType = gameModeType;
		_lobbyType = lobbyType;
		_isRanked = isRanked;
		_isCustomGame = isCustomGame;
		_isCustomRulesActive = isCustomRulesActive;
	}

	public static GameModeType GetGameModeType()
	{
		return _gameModeType;
	}

	public static LobbyType GetLobbyType()
	{
		return _lobbyType;
	}

	/// <summary>
	/// The time (Time.time) the session started.
	/// </summary>
	public static float GetStartTime()
	{
		return _startTime;
	}

	public static bool IsRankedMode()
	{
		return _isRanked;
	}

	public static bool IsCustomGame()
	{
		return _isCustomGame;
	}

	public static bool IsCustomRulesActive()
	{
		return _isCustomGame && _isCustomRulesActive;
	}

	public static bool IsMultiplayer()
	{
		switch (_gameModeType)
		{
			case GameModeType.TestMode:
			case GameModeType.SinglePlayerTDM:
			case GameModeType.Campaign:
				return false;
			default:
				return true;
		}
	}

	/// <summary>
	/// A ranked multiplayer match cannot be left for the lobby.
	/// </summary>
	public static bool ClientCanLeaveMatch()
	{
		return !(_isRanked && IsMultiplayer());
	}

	/// <summary>
	/// The routines run when the session starts.
	/// </summary>
	public static Svelto.Tasks.TaskCollection GetStartRoutines()
	{
		return _startRoutines;
	}

	/// <summary>
	/// Adds a listener told the mode of each world switch.
	/// </summary>
	public void AddWorldSwitchListener(System.Action<WorldSwitchMode> callback)
	{
		_onWorldSwitched += callback;
	}

	/// <summary>
	/// Removes a listener added with the same delegate.
	/// </summary>
	public void RemoveWorldSwitchListener(System.Action<WorldSwitchMode> callback)
	{
		_onWorldSwitched -= callback;
	}

	/// <summary>
	/// The framework is up, so the program is in the match's world: a multiplayer or single-player
	/// simulation after the game mode.
	/// </summary>
	public void OnFrameworkInitialized()
	{
		if (_onWorldSwitched != null)
			_onWorldSwitched(IsMultiplayer() ? WorldSwitchMode.SimulationMP : WorldSwitchMode.SimulationSP);
	}

	public void StartSession()
	{
		_startTime = Time.time;
		Svelto.Tasks.ParallelTaskCollection routines = _startRoutines;
		_startRoutines = new Svelto.Tasks.ParallelTaskCollection();
		Svelto.Tasks.TaskRunner.Instance.Run(routines);
	}

	public void ResetSession()
	{
		Configure(default(GameModeType), LobbyType.None, false, false, false);
		_startTime = 0f;
	}
}
