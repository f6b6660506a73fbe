/// <summary>
/// A leaderboard answer that carries only whether it succeeded.
/// </summary>
internal sealed class LeaderboardResponse
{
    public bool succeeded;
}
