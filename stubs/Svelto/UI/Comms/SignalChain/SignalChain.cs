// Stand-in for the Svelto framework (Svelto.UI.Comms.SignalChain): sends a signal to the listeners under a transform. Written from the calls in src/.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Svelto.UI.Comms.SignalChain
{
    /// <summary>
    /// A chain rooted at a transform. Broadcast tells the IChainListener components on the root
    /// and every active object under it; DeepBroadcast
    /// also reaches inactive objects. Listeners are told in hierarchy order (parents before
    /// children, siblings in order).
    /// </summary>
    public class SignalChain
    {
        readonly Transform _root;

        public SignalChain(Transform root)
        {
            if (root == null) throw new ArgumentNullException("root");
            _root = root;
        }

        public void Broadcast<T>(T notification)
        {
            foreach (IChainListener listener in _root.GetComponentsInChildren<IChainListener>(false))
                listener.Listen(notification);
        }

        public void DeepBroadcast<T>(T notification)
        {
            foreach (IChainListener listener in _root.GetComponentsInChildren<IChainListener>(true))
                listener.Listen(notification);
        }
    }
}
