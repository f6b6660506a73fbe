// Stand-in for the game engine's API (UnityEngine): finding and calling script messages by reflection. Written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The message methods (Awake, Start, Update, …) of a MonoBehaviour type, found as the engine finds
    /// them: by name, any access level, declared on the type or inherited, without parameters.
    /// Calls catch the callee's exceptions and log them with Debug.LogException.
    /// </summary>
    internal sealed class LifecycleMethods
    {
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly Dictionary<Type, LifecycleMethods> s_Cache = new Dictionary<Type, LifecycleMethods>();

        internal readonly MethodInfo Awake;
        internal readonly MethodInfo OnEnable;
        internal readonly MethodInfo Start;
        internal readonly MethodInfo FixedUpdate;
        internal readonly MethodInfo Update;
        internal readonly MethodInfo LateUpdate;
        internal readonly MethodInfo OnDisable;
        internal readonly MethodInfo OnDestroy;

        private LifecycleMethods(Type type)
        {
            Awake = Find(type, "Awake", Type.EmptyTypes);
            OnEnable = Find(type, "OnEnable", Type.EmptyTypes);
            Start = Find(type, "Start", Type.EmptyTypes);
            FixedUpdate = Find(type, "FixedUpdate", Type.EmptyTypes);
            Update = Find(type, "Update", Type.EmptyTypes);
            LateUpdate = Find(type, "LateUpdate", Type.EmptyTypes);
            OnDisable = Find(type, "OnDisable", Type.EmptyTypes);
            OnDestroy = Find(type, "OnDestroy", Type.EmptyTypes);
        }

        internal static LifecycleMethods For(Type type)
        {
            LifecycleMethods m;
            if (!s_Cache.TryGetValue(type, out m))
            {
                m = new LifecycleMethods(type);
                s_Cache[type] = m;
            }
            return m;
        }

        /// <summary>The most derived instance method of that name and parameter list, below the engine's own classes.</summary>
        private static MethodInfo Find(Type type, string name, Type[] parameters)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, Declared, null, parameters, null);
                if (m != null && !m.IsGenericMethodDefinition) return m;
            }
            return null;
        }

        /// <summary>Calls the method on target; answers what it returned, or null if it threw (the exception is logged).</summary>
        internal static object Call(MethodInfo method, object target, object[] args)
        {
            if (method == null) return null;
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return null;
        }
    }
}
