// Stand-in for the platform library (Steamworks): the callback data sent when the user's stats arrive. Written from the calls in src/.
namespace Steamworks
{
    /// <summary>Sent when requested user stats arrive; the platform is not running, so it never is.</summary>
    public struct UserStatsReceived_t
    {
        public EResult m_eResult;
    }
}
