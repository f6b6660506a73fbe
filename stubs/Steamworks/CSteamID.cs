// Stand-in for the platform library (Steamworks): a platform user's id. Written from the calls in src/.
namespace Steamworks
{
    /// <summary>A platform user's 64-bit id; its text is the number.</summary>
    public struct CSteamID
    {
        public ulong m_SteamID;

        public override string ToString()
        {
            return m_SteamID.ToString();
        }
    }
}
