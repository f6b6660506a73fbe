// Stand-in for the Svelto framework (Svelto.UI.Comms.SignalChain): a signal that climbs to the chain root and is broadcast from there. Written from the calls in src/.
using System;
using UnityEngine;

namespace Svelto.UI.Comms.SignalChain
{
    /// <summary>
    /// Dispatch climbs from the given transform (itself included) to the nearest object holding a
    /// component of type T, and broadcasts the message from there to the active listeners under
    /// it. With no such ancestor the message is broadcast from the top of the hierarchy.
    /// </summary>
    public class BubbleSignal<T> where T : class
    {
        readonly Transform _origin;

        public BubbleSignal(Transform origin)
        {
            if (origin == null) throw new ArgumentNullException("origin");
            _origin = origin;
        }

        public void Dispatch<TMessage>(TMessage message)
        {
            Transform top = _origin;
            for (Transform current = _origin; current != null; current = current.parent)
            {
                top = current;
                if (current.GetComponent<T>() != null) break;
            }
            new SignalChain(top).Broadcast(message);
        }
    }
}
