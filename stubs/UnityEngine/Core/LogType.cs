// Stand-in for the game engine's API (UnityEngine): kinds of log message. Written from the calls in src/.
namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }
}
