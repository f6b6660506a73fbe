/// <summary>
/// Whether the battle arena is the game mode being played.
/// </summary>
internal sealed class ArenaAvailability
{
	internal bool IsAvailable()
	{
		return GameModeService.GetGameModeType() == GameModeType.BattleArena;
	}
}
