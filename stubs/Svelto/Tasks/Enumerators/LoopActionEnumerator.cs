// Stand-in for the Svelto framework (Svelto.Tasks.Enumerators): calls an action on every step, for ever. Written from the calls in src/.
using System;
using System.Collections;

namespace Svelto.Tasks.Enumerators
{
    /// <summary>Each step calls the action; it never ends by itself (stop the routine running it).</summary>
    public class LoopActionEnumerator : IEnumerator
    {
        readonly Action _action;

        public LoopActionEnumerator(Action action)
        {
            _action = action;
        }

        public object Current { get { return null; } }

        public bool MoveNext()
        {
            _action();
            return true;
        }

        public void Reset()
        {
        }
    }
}
