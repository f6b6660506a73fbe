/// <summary>
/// Listens for events carrying a LeaderboardResponse, adding no members of its own.
/// </summary>
internal interface LeaderboardService : IEventListenerWithData<LeaderboardResponse>
{
}
