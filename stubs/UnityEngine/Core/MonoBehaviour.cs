// Stand-in for the game engine's API (UnityEngine): script components with coroutines. Written from the calls in src/.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A script component. Its Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable and
    /// OnDestroy methods (any access level, inherited too) are found by reflection and called by FrameLoop.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_EnableSent;
        internal bool m_DestroySent;
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

        /// <summary>Starts a coroutine; it runs at once up to its first yield, then from the frame loop.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new ArgumentNullException(nameof(routine));
            return FrameLoop.StartCoroutine(this, routine);
        }
    }
}
