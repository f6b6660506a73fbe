// Stand-in for the game engine's API (UnityEngine): wait for the next fixed step in a coroutine. Written from the calls in src/.
namespace UnityEngine
{
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }
}
