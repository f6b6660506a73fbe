// Stand-in for the game engine's API (UnityEngine): wait a number of seconds of game time in a coroutine. Written from the calls in src/.
namespace UnityEngine
{
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
    }
}
