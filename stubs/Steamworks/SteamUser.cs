// Stand-in for the platform library (Steamworks): the signed-in platform user. The platform is not running here.
namespace Steamworks
{
    /// <summary>The signed-in user: with the platform not running there is none, so its id is the empty id (0).</summary>
    public static class SteamUser
    {
        public static CSteamID GetSteamID()
        {
            return new CSteamID();
        }
    }
}
