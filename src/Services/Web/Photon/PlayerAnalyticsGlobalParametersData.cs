namespace Services.Web.Photon
{
    /// <summary>
    /// The player's global analytics parameters: session length in seconds and the previous and
    /// current launch counts.
    /// </summary>
    internal sealed class PlayerAnalyticsGlobalParametersData
    {
        public readonly double sessionSeconds;
        public readonly int previousLaunchCount;
        public readonly int launchCount;

        public PlayerAnalyticsGlobalParametersData(double sessionSeconds, int previousLaunchCount, int launchCount)
        {
            this.sessionSeconds = sessionSeconds;
            this.previousLaunchCount = previousLaunchCount;
            this.launchCount = launchCount;
        }
    }
}
