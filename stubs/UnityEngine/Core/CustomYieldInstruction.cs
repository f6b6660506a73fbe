// Stand-in for the game engine's API (UnityEngine): coroutine waits defined by a keepWaiting condition. Written from the calls in src/.
using System.Collections;

namespace UnityEngine
{
    /// <summary>An enumerator that yields (one frame at a time) as long as keepWaiting is true.</summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }
}
