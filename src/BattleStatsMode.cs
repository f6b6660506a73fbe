/// <summary>
/// The game mode the battle stats screen lays itself out for; None until a mode is set.
/// </summary>
internal enum BattleStatsMode
{
	None,
	BattleArena,
	Pit,
	TeamDeathmatch,
	Deathmatch
}
