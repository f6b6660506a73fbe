using UnityEngine;

namespace Platform
{
    /// <summary>
    /// Summaries of the client for the match reports.
    /// </summary>
    internal static class MatchReportSummaries
    {
        /// <summary>
        /// The visibility of the current map.
        /// </summary>
        public static string GetMapVisibilityName(LobbyType lobbyType, GameStartResult maps)
        {
            return maps.CurrentSelection.visibility.ToString();
        }

        /// <summary>
        /// The screen resolution and whether it is full screen.
        /// </summary>
        public static string GetScreenSummary()
        {
            return string.Format("{0}x{1}:{2}", Screen.width, Screen.height, Screen.fullScreen);
        }

        public static string GetLobbyTypeName(LobbyType lobbyType)
        {
            return lobbyType.ToString();
        }

        /// <summary>
        /// Whether the tutorial is complete.
        /// </summary>
        public static string GetTutorialSummary(ITutorialController tutorialController)
        {
            return tutorialController.IsComplete() ? ":tutorial" : ":no-tutorial";
        }
    }
}
