/// <summary>
/// Rules that depend on the lobby type.
/// </summary>
internal static class GameModeUtils
{
	/// <summary>
	/// Only the matchmade lobby punishes quitting; custom games and solo play do not.
	/// </summary>
	public static bool HasQuitterPenalty(LobbyType lobbyType)
	{
		return lobbyType == LobbyType.QuickPlay;
	}
}
