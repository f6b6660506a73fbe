// Stand-in for the platform library (Steamworks): the user's stats and achievements. The platform is not running: every call reports failure and nothing is achieved.
namespace Steamworks
{
    /// <summary>
    /// Stats and achievements of the signed-in user. With the platform not running there is no user:
    /// requests are refused, reads fail with zero, writes fail and nothing is stored.
    /// </summary>
    public static class SteamUserStats
    {
        public static bool RequestCurrentStats()
        {
            return false;
        }

        public static bool GetStat(string pchName, out int pData)
        {
            pData = 0;
            return false;
        }

        public static bool SetStat(string pchName, int nData)
        {
            return false;
        }

        public static bool SetAchievement(string pchName)
        {
            return false;
        }

        public static bool StoreStats()
        {
            return false;
        }
    }
}
