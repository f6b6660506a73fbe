// Stand-in for the Svelto framework (Svelto.WeakEvents): an event whose listeners are held weakly. Written from the calls in src/.
using System;
using System.Collections.Generic;

namespace Svelto.WeakEvents
{
    /// <summary>
    /// Listeners are kept as WeakActions: Invoke calls the live ones in the order added and drops
    /// those whose target has been collected.
    /// </summary>
    public class WeakEvent
    {
        readonly List<WeakAction> _listeners = new List<WeakAction>();

        public void Add(Action listener)
        {
            _listeners.Add(new WeakAction(listener));
        }

        public void Remove(Action listener)
        {
            int index = _listeners.FindIndex(l => l.Is(listener));
            if (index >= 0) _listeners.RemoveAt(index);
        }

        public void Invoke()
        {
            foreach (WeakAction listener in _listeners.ToArray())
                if (!listener.Invoke())
                    _listeners.Remove(listener);
        }
    }
}
