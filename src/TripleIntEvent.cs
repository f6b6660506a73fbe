/*
 * A three-int event wrapper through which callers add and remove handlers and Raise invokes them.
 * Because the event starts with a no-op lambda, Raise never hits a null delegate, even with no
 * handlers or after all have been removed.
 */
using System;

    internal sealed class TripleIntEvent
    {
        event Action<int, int, int> _raised = (first, second, third) => { };

        public void AddHandler(Action<int, int, int> handler)
        {
            _raised += handler;
        }

        public void RemoveHandler(Action<int, int, int> handler)
        {
            _raised -= handler;
        }

        internal void Raise(int first, int second, int third)
        {
            _raised(first, second, third);
        }
    }
