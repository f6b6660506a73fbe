// Stand-in for the game engine's API (UnityEngine): the device the program runs on. Written from the calls in src/.
namespace UnityEngine
{
    /// <summary>The device: its unique id is this machine's name.</summary>
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get { return System.Environment.MachineName; }
        }
    }
}
