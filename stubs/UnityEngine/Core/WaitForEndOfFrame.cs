// Stand-in for the game engine's API (UnityEngine): wait for the end of the frame in a coroutine. Written from the calls in src/.
namespace UnityEngine
{
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }
}
