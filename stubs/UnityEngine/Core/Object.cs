// Stand-in for the game engine's API (UnityEngine): the base of all engine objects. Written from the calls in src/.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object: a unique instance id, a name, and "destroyed" state. A destroyed
    /// object compares equal to null (== / !=), as in the engine.
    /// Destroy happens at the end of the current frame while FrameLoop runs a frame; outside a frame
    /// (nothing to wait for) it happens at once. DestroyImmediate always happens at once.
    /// </summary>
    public class Object
    {
        private static int s_NextInstanceId;

        private int m_InstanceID;
        private string m_Name;

        internal bool m_Destroyed;
        internal bool m_DestroyQueued;

        public Object()
        {
            m_InstanceID = ++s_NextInstanceId;
            m_Name = string.Empty;
        }

        internal Object(string name) : this()
        {
            m_Name = name ?? string.Empty;
        }

        public int GetInstanceID()
        {
            return m_InstanceID;
        }

        public string name
        {
            get { return GetObjectName(); }
            set { SetObjectName(value); }
        }

        internal virtual string GetObjectName()
        {
            return m_Name;
        }

        internal virtual void SetObjectName(string value)
        {
            m_Name = value ?? string.Empty;
        }

        public override string ToString()
        {
            if (m_Destroyed) return "null";
            return name + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null) return false;
            return CompareObjects(this, o);
        }

        public override int GetHashCode()
        {
            return m_InstanceID;
        }

        internal static bool IsNull(Object o)
        {
            return (object)o == null || o.m_Destroyed;
        }

        private static bool CompareObjects(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            if (aNull && bNull) return true;
            if (aNull || bNull) return false;
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object x, Object y)
        {
            return CompareObjects(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !CompareObjects(x, y);
        }

        // ---------------------------------------------------------------- destroy

        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
                return;
            }
            if (FrameLoop.InFrame)
            {
                FrameLoop.QueueDestroy(obj);
                return;
            }
            DestroyNow(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
                return;
            }
            DestroyNow(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (IsNull(obj)) return;
            obj.DestroyObject();
        }

        /// <summary>Does the destroying; GameObject, Component and ScriptableObject add their parts.</summary>
        internal virtual void DestroyObject()
        {
            m_Destroyed = true;
        }

        // ---------------------------------------------------------------- scenes

        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNull(target)) return;
            GameObject go = target as GameObject;
            if (go == null && target is Component c) go = c.gameObject;
            if (IsNull(go)) return;
            go.transform.root.gameObject.m_DontDestroyOnLoad = true;
        }

        // ---------------------------------------------------------------- find

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (Object o in FrameLoop.LiveObjects(typeof(T)))
                return (T)o;
            return null;
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in FrameLoop.LiveObjects(type))
                return o;
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (Object o in FrameLoop.LiveObjects(typeof(T)))
                found.Add((T)o);
            return found.ToArray();
        }

        // ---------------------------------------------------------------- instantiate

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent);
        }

        /// <summary>A field-by-field copy of this object with a new instance id (objects other than GameObjects and components).</summary>
        internal virtual Object CloneObject()
        {
            Object copy = (Object)MemberwiseClone();
            copy.m_InstanceID = ++s_NextInstanceId;
            copy.m_Destroyed = false;
            copy.m_DestroyQueued = false;
            return copy;
        }
    }
}
