internal sealed class LeaderboardResponse
{
    public bool nia;
}
