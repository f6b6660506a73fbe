// Stand-in for the game engine's API (UnityEngine): game objects holding components. Written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// An object in the scene: a Transform (always its first component) plus the components added to it,
    /// an active flag, a tag and a layer. Components get Awake/OnEnable/OnDisable from the frame loop as
    /// the object's active state in the hierarchy changes.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        private readonly Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_DontDestroyOnLoad;
        private string m_Tag = "Untagged";
        private int m_Layer;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : base(name ?? "New Game Object")
        {
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            FrameLoop.RegisterGameObject(this);
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public string tag
        {
            get { return m_Tag; }
            // Any non-empty string is kept as the tag in this stub, and null or empty becomes
            // "Untagged"; Unity accepts only tags defined in the project's tag list and raises an
            // error for any other.
            set { m_Tag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
        }

        public bool CompareTag(string tag)
        {
            // A plain string comparison in this stub, so an undefined tag just gives false; Unity
            // logs an error when the tag is not defined.
            return m_Tag == tag;
        }

        public int layer
        {
            get { return m_Layer; }
            set
            {
                if (value < 0 || value > 31)
                {
                    Debug.LogError("A game object can only be in one layer. The layer needs to be in the range [0...31]");
                    return;
                }
                m_Layer = value;
            }
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed || !m_ActiveSelf) return false;
                Transform parent = m_Transform.m_Parent;
                return parent == null || parent.m_GameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_Destroyed) return;
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            FrameLoop.RefreshActivation(this);
        }

        // ---------------------------------------------------------------- components

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (m_Destroyed) throw new InvalidOperationException("AddComponent on a destroyed GameObject");
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                Debug.LogError("AddComponent asking for invalid type " + componentType);
                return null;
            }
            if (componentType == typeof(Transform)) return null;
            foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                Type needed = required.m_Type0;
                if (needed != null && needed != componentType && FindComponent(needed) == null && !needed.IsAbstract)
                    AddComponent(needed);
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(c, true);
            return c;
        }

        /// <summary>Puts a made component on this object; with activate, it gets Awake/OnEnable if the object is active.</summary>
        internal void AttachComponent(Component c, bool activate)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
            FrameLoop.RegisterComponent(c);
            if (activate) FrameLoop.RefreshComponent(c);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components)
                if (c is T t && !c.m_Destroyed) return t;
            return default(T);
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in m_Components)
                if (c is T t && !c.m_Destroyed) found.Add(t);
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            foreach (GameObject go in m_Transform.Subtree(includeInactive))
            {
                T found = go.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            foreach (GameObject go in m_Transform.Subtree(includeInactive))
                foreach (Component c in go.m_Components)
                    if (c is T t && !c.m_Destroyed) found.Add(t);
            return found.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            return GetComponentInParent<T>(false);
        }

        public T GetComponentInParent<T>(bool includeInactive)
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                GameObject go = t.m_GameObject;
                if (!includeInactive && !go.activeInHierarchy) continue;
                T found = go.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        // ---------------------------------------------------------------- messages

        // ---------------------------------------------------------------- find

        /// <summary>The first active game object with that name ("a/b" paths go down the hierarchy from a root).</summary>
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = path.Substring(0, slash);
                string rest = path.Substring(slash + 1);
                bool mustBeRoot = name.StartsWith("/");
                foreach (GameObject go in FrameLoop.GameObjects())
                {
                    if (go.name != rootName || !go.activeInHierarchy) continue;
                    if (mustBeRoot && go.m_Transform.m_Parent != null) continue;
                    Transform found = go.m_Transform.Find(rest);
                    if (found != null && found.m_GameObject.activeInHierarchy) return found.m_GameObject;
                }
                return null;
            }
            foreach (GameObject go in FrameLoop.GameObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined simply finds nothing here, giving null, unlike Unity,
            // which throws for an undefined tag.
            foreach (GameObject go in FrameLoop.GameObjects())
                if (go.m_Tag == tag && go.activeInHierarchy) return go;
            return null;
        }

        // ---------------------------------------------------------------- destroy

        internal override void DestroyObject()
        {
            if (m_Destroyed) return;
            // OnDisable for everything that is enabled, then OnDestroy, then the objects go.
            List<GameObject> tree = new List<GameObject>(m_Transform.Subtree(true));
            foreach (GameObject go in tree)
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour mb) FrameLoop.SendDisable(mb);
            foreach (GameObject go in tree)
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour mb) FrameLoop.SendDestroy(mb);
            m_Transform.DetachFromParent();
            foreach (GameObject go in tree)
            {
                foreach (Component c in go.m_Components)
                {
                    c.m_Destroyed = true;
                    FrameLoop.UnregisterComponent(c);
                }
                go.m_Destroyed = true;
                FrameLoop.UnregisterGameObject(go);
            }
        }
    }
}
