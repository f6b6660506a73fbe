// Stand-in for the game engine's API (UnityEngine): copying objects for Object.Instantiate. Written from the calls in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Instantiate: a GameObject (or a component's GameObject) is copied with its child objects and their
    /// components; each component's fields are copied (arrays and lists as new ones, delegates, readonly
    /// and [NonSerialized] fields left as the new component made them), and references to objects inside
    /// the copied tree are pointed at the copies. The copy gets Awake/OnEnable once it is in place.
    /// Other objects (materials, scriptable objects, …) are copied field by field.
    /// </summary>
    internal static class Cloner
    {
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Transform parent)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject sourceRoot = original as GameObject;
            if (sourceRoot == null && original is Component component) sourceRoot = component.m_GameObject;
            if (sourceRoot == null)
            {
                Object copy = original.CloneObject();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CopyTree(sourceRoot, map, pairs);
            foreach (KeyValuePair<Component, Component> pair in pairs)
                CopyFields(pair.Key, pair.Value, map);
            root.name = sourceRoot.name + "(Clone)";

            // Under a parent the copy keeps the original's local pose; without one, the original's world pose.
            Transform source = sourceRoot.transform;
            Transform target = root.transform;
            if (parent != null && !parent.m_Destroyed)
            {
                target.Reparent(parent, false);
            }
            else
            {
                target.position = source.position;
                target.rotation = source.rotation;
            }

            FrameLoop.RefreshActivation(root);
            if (original is GameObject) return root;
            object result;
            return map.TryGetValue(original, out result) ? (Object)result : null;
        }

        private static GameObject CopyTree(GameObject source, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject copy = new GameObject(source.name);
            copy.m_ActiveSelf = source.m_ActiveSelf;
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.transform.CopyLocalPose(source.transform);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component made;
                try
                {
                    made = (Component)Activator.CreateInstance(c.GetType(), true);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    continue;
                }
                if (c is Behaviour b) ((Behaviour)made).m_Enabled = b.m_Enabled;
                copy.AttachComponent(made, false);
                map[c] = made;
                pairs.Add(new KeyValuePair<Component, Component>(c, made));
            }
            foreach (Transform child in source.transform.m_Children)
            {
                if (child.m_Destroyed) continue;
                GameObject childCopy = CopyTree(child.m_GameObject, map, pairs);
                childCopy.transform.Reparent(copy.transform, false);
            }
            return copy;
        }

        /// <summary>Copies the fields declared below the engine's base classes.</summary>
        private static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != null && !IsEngineBase(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Declared))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) continue;
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        private static bool IsEngineBase(Type t)
        {
            return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object) || t == typeof(object);
        }

        private static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            object mapped;
            if (value is Object && map.TryGetValue(value, out mapped)) return mapped;
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                if (array.Rank == 1 && !array.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < copy.Length; i++)
                        copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList source = (IList)value;
                IList copy = (IList)Activator.CreateInstance(type, source.Count);
                foreach (object item in source)
                    copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }
    }
}
