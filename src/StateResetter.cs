using Svelto.IoC;

/// <summary>
/// Resets the session after a battle could not be joined: the game mode of the session and the
/// battle that matchmaking found.
/// </summary>
internal sealed class StateResetter
{
	[Inject]
	internal GameModeService GameMode { private get; set; }

	[Inject]
	internal MatchmakingService Matchmaking { private get; set; }

	public void Reset()
	{
		GameMode.ResetSession();
		Matchmaking.SetBattle(null, 0, null);
		Matchmaking.SetPlayers(null);
	}
}
