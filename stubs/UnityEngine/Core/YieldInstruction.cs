// Stand-in for the game engine's API (UnityEngine): the base of the engine's coroutine waits. Written from the calls in src/.
namespace UnityEngine
{
    public class YieldInstruction
    {
    }
}
