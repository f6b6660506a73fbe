// Stand-in for the Svelto framework (Svelto.Tasks.Enumerators): waits for a web request. Written from the calls in src/.
using System.Collections;
using System.Reflection;

namespace Svelto.Tasks.Enumerators
{
    /// <summary>
    /// Holds a task until the engine's web request is done, or until the timeout (seconds of game
    /// time; a negative timeout waits for ever) has passed. "Done" is the request's isDone when it
    /// has one, else the end of the request as an engine yield instruction (IEnumerator); a request
    /// with neither counts as done.
    /// </summary>
    public class WWWEnumerator : IEnumerator
    {
        readonly UnityEngine.WWW _www;
        readonly float _timeout;
        float _start = -1f;

        public WWWEnumerator(UnityEngine.WWW www, float timeout = -1f)
        {
            _www = www;
            _timeout = timeout;
        }

        public bool timedOut { get; private set; }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            if (RequestDone()) return false;
            float now = UnityEngine.Time.time;
            if (_start < 0f) _start = now;
            if (_timeout >= 0f && now - _start >= _timeout)
            {
                timedOut = true;
                return false;
            }
            return true;
        }

        public void Reset()
        {
            _start = -1f;
            timedOut = false;
        }

        bool RequestDone()
        {
            object request = _www;
            if (request == null) return true;
            PropertyInfo isDone = request.GetType().GetProperty("isDone", BindingFlags.Instance | BindingFlags.Public);
            if (isDone != null && isDone.PropertyType == typeof(bool)) return (bool)isDone.GetValue(request, null);
            var asInstruction = request as IEnumerator;
            if (asInstruction != null) return asInstruction.MoveNext() == false;
            return true;
        }
    }
}
