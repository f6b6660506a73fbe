/*
 * Shared achievement thresholds: a two-second decloak window, a 20 percent heal start, and a
 * maximum mastery of 11.
 */
namespace Achievements
{
    public static class AchievementConstants
    {
        public const float MAX_DECLOAK_TIME_SECS = 2f;
        public const int START_HEAL_PERCENT = 20;
        public const int MAX_MASTERY = 11;
    }
}
