// Stand-in for the game engine's API (UnityEngine): a background operation (scene load, unloading assets). Written from the calls in src/.
using System;

namespace UnityEngine
{
    /// <summary>
    /// An operation that ends later. The stand-in's operations have nothing to load: they end at once or
    /// at the start of the next frame. A coroutine yielding one resumes once it is done.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        private bool m_Done;
        internal Action m_OnFinish;

        internal AsyncOperation()
        {
        }

        public bool isDone
        {
            get { return m_Done; }
        }

        /// <summary>Ends the operation, running what it does on ending.</summary>
        internal void Finish()
        {
            if (m_Done) return;
            m_Done = true;
            Action onFinish = m_OnFinish;
            m_OnFinish = null;
            onFinish?.Invoke();
        }
    }
}
