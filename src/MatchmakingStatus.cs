/// <summary>
/// A player's matchmaking state as the server keeps it.
/// </summary>
internal enum MatchmakingStatus
{
	Ready,
	Queuing,
	InBattle
}
