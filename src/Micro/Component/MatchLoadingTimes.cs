namespace Micro.Component
{
    /// <summary>
    /// Loading times of the current match (realtimeSinceStartup seconds): when loading began and
    /// ended, and the time spent queueing.
    /// </summary>
    internal static class MatchLoadingTimes
    {
        public static float loadingStartTime;
        public static float loadingEndTime;
        public static float queueTime;
    }
}
