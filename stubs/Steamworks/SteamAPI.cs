// Stand-in for the platform library (Steamworks): the platform's entry points. The platform is not running here.
namespace Steamworks
{
    /// <summary>The platform is not running: it is never found.</summary>
    public static class SteamAPI
    {
        public static bool IsSteamRunning()
        {
            return false;
        }
    }
}
