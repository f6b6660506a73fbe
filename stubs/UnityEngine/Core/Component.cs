// Stand-in for the game engine's API (UnityEngine): the base of everything attached to a GameObject. Written from the calls in src/.
namespace UnityEngine
{
    /// <summary>A part of a GameObject; its name and tag are the object's, its lookups go through the object.</summary>
    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return m_GameObject != null ? m_GameObject.transform : null; }
        }

        internal override string GetObjectName()
        {
            return m_GameObject != null ? m_GameObject.name : base.GetObjectName();
        }

        internal override void SetObjectName(string value)
        {
            if (m_GameObject != null) m_GameObject.name = value;
            else base.SetObjectName(value);
        }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        public bool CompareTag(string tag)
        {
            return m_GameObject.CompareTag(tag);
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return m_GameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_GameObject.GetComponentInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_GameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return m_GameObject.GetComponentsInChildren<T>(includeInactive);
        }

        internal override void DestroyObject()
        {
            if (m_Destroyed) return;
            if (this is MonoBehaviour mb)
            {
                FrameLoop.SendDisable(mb);
                FrameLoop.SendDestroy(mb);
            }
            m_Destroyed = true;
            if (m_GameObject != null) m_GameObject.m_Components.Remove(this);
            FrameLoop.UnregisterComponent(this);
        }
    }
}
