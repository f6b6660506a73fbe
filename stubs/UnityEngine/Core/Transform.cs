// Stand-in for the game engine's API (UnityEngine): the transform hierarchy (parent/child tree, local and world pose). Written from the calls in src/.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Position, rotation and scale of a GameObject, local to its parent, and the parent/child tree.
    /// World values are computed through the parent chain (point = parent(localPosition + localRotation * (localScale * p))).
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        private Vector3 m_LocalPosition = Vector3.zero;
        private Quaternion m_LocalRotation = Quaternion.identity;
        private Vector3 m_LocalScale = Vector3.one;

        internal Transform()
        {
        }

        // ---------------------------------------------------------------- local pose

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = Quaternion.Normalize(value); }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        // ---------------------------------------------------------------- world pose

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
            set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        /// <summary>The world scale as the product of the local scales up the chain (as the engine, exact without skew).</summary>
        public Vector3 lossyScale
        {
            get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        // ---------------------------------------------------------------- conversions

        public Vector3 TransformPoint(Vector3 position)
        {
            Vector3 p = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, position);
            return m_Parent == null ? p : m_Parent.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 p = m_Parent == null ? position : m_Parent.InverseTransformPoint(position);
            return DivideScale(Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition), m_LocalScale);
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }

        private static Vector3 DivideScale(Vector3 v, Vector3 scale)
        {
            return new Vector3(scale.x != 0f ? v.x / scale.x : 0f,
                               scale.y != 0f ? v.y / scale.y : 0f,
                               scale.z != 0f ? v.z / scale.z : 0f);
        }

        /// <summary>Turns the forward axis toward the point, keeping the world up as up.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude < 1e-12f) return;
            rotation = Quaternion.LookRotation(dir, Vector3.up);
        }

        // ---------------------------------------------------------------- hierarchy

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_Parent != null) t = t.m_Parent;
                return t;
            }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_Children.Count) throw new UnityException("Transform child out of bounds");
            return m_Children[index];
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (m_Destroyed) return;
            if (!Reparent(p, worldPositionStays)) return;
            FrameLoop.RefreshActivation(m_GameObject);
        }

        /// <summary>Moves this transform under p (keeping its world pose if asked) without sending activation messages.</summary>
        internal bool Reparent(Transform p, bool worldPositionStays)
        {
            if (p != null && p.m_Destroyed) p = null;
            if (ReferenceEquals(p, m_Parent)) return false;
            for (Transform t = p; t != null; t = t.m_Parent)
            {
                if (ReferenceEquals(t, this))
                {
                    Debug.LogError("Cannot make a transform a child of itself or of its own children.");
                    return false;
                }
            }
            Vector3 worldPos = position;
            Quaternion worldRot = rotation;
            Vector3 worldScale = lossyScale;
            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            m_Parent = p;
            if (p != null) p.m_Children.Add(this);
            if (worldPositionStays)
            {
                position = worldPos;
                rotation = worldRot;
                m_LocalScale = p == null ? worldScale : DivideScale(worldScale, p.lossyScale);
            }
            return true;
        }

        internal void DetachFromParent()
        {
            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            m_Parent = null;
        }

        public void SetSiblingIndex(int index)
        {
            // A transform with no parent is left where it is in this stub; in Unity,
            // SetSiblingIndex on a root object moves it among the scene's root objects.
            if (m_Parent == null) return;
            List<Transform> siblings = m_Parent.m_Children;
            siblings.Remove(this);
            if (index < 0) index = 0;
            if (index > siblings.Count) index = siblings.Count;
            siblings.Insert(index, this);
        }

        /// <summary>The child with that name (inactive ones too); "a/b" goes down several levels.</summary>
        public Transform Find(string n)
        {
            if (n == null) return null;
            Transform current = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform child in current.m_Children)
                {
                    if (child.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null) return null;
                current = next;
            }
            return current;
        }

        public IEnumerator GetEnumerator()
        {
            // The children are copied here, so a loop over a transform in this stub sees the
            // children it had when the loop began. Unity's enumerator reads the live child list by
            // index on each step, so adding or removing children during the loop changes what it
            // visits.
            return m_Children.ToArray().GetEnumerator();
        }

        /// <summary>This object and all below it, depth first; inactive branches only when asked.</summary>
        internal IEnumerable<GameObject> Subtree(bool includeInactive)
        {
            if (!includeInactive && !m_GameObject.activeInHierarchy) yield break;
            yield return m_GameObject;
            foreach (Transform child in m_Children.ToArray())
            {
                if (child.m_Destroyed) continue;
                foreach (GameObject go in child.Subtree(includeInactive))
                    yield return go;
            }
        }

        internal void CopyLocalPose(Transform from)
        {
            m_LocalPosition = from.m_LocalPosition;
            m_LocalRotation = from.m_LocalRotation;
            m_LocalScale = from.m_LocalScale;
        }
    }
}
