// Stand-in for the game engine's API (UnityEngine.Events): an event whose listeners are called by Invoke. Written from the calls in src/.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>A list of listeners, called in the order they were added; a listener's exception is logged and the others still run.</summary>
    public class UnityEvent
    {
        private readonly List<UnityAction> m_Listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            if (call != null) m_Listeners.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            m_Listeners.Remove(call);
        }

        public void Invoke()
        {
            foreach (UnityAction listener in m_Listeners.ToArray())
            {
                try
                {
                    listener();
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
