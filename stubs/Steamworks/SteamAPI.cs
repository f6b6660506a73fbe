// Stand-in for the platform library (Steamworks): the platform's entry points. The platform is not running here.
namespace Steamworks
{
    /// <summary>The platform is not running: it is never found and never initialises.</summary>
    public static class SteamAPI
    {
        public static bool IsSteamRunning()
        {
            return false;
        }

        public static bool Init()
        {
            return false;
        }
    }
}
