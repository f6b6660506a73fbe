// Stand-in for the game engine's API (UnityEngine): components that can be enabled and disabled. Written from the calls in src/.
namespace UnityEngine
{
    /// <summary>A component with an enabled flag; turning it on or off sends OnEnable/OnDisable when its object is active.</summary>
    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (!m_Destroyed && m_GameObject != null) FrameLoop.RefreshComponent(this);
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_Enabled && !m_Destroyed && m_GameObject != null && m_GameObject.activeInHierarchy; }
        }
    }
}
