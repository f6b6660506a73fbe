// Stand-in for the Svelto framework (Svelto.Tasks.Enumerators): waits a number of seconds of game time. Written from the calls in src/.
using System.Collections;

namespace Svelto.Tasks.Enumerators
{
    /// <summary>
    /// Yielded from a task, it holds the task for the given seconds of game time (UnityEngine.Time.time).
    /// It re-arms itself when the wait is over, so the same object can be yielded again and again.
    /// </summary>
    public class WaitForSecondsEnumerator : IEnumerator
    {
        float _seconds;
        float _start = -1f;

        public WaitForSecondsEnumerator(float seconds)
        {
            _seconds = seconds;
        }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            float now = UnityEngine.Time.time;
            if (_start < 0f) _start = now;
            if (now - _start >= _seconds)
            {
                _start = -1f;
                return false;
            }
            return true;
        }

        public void Reset()
        {
            _start = -1f;
        }

        /// <summary>Re-arms it with a new length.</summary>
        public void Reset(float seconds)
        {
            _seconds = seconds;
            _start = -1f;
        }
    }
}
