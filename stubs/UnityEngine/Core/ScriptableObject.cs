// Stand-in for the game engine's API (UnityEngine): data objects that live outside the scene. Written from the calls in src/.
using System;

namespace UnityEngine
{
    /// <summary>A data object; CreateInstance sends it Awake and OnEnable, Destroy sends OnDisable and OnDestroy.</summary>
    public class ScriptableObject : Object
    {
        private void Begin()
        {
            FrameLoop.RegisterScriptableObject(this);
            LifecycleMethods methods = LifecycleMethods.For(GetType());
            LifecycleMethods.Call(methods.Awake, this, null);
            LifecycleMethods.Call(methods.OnEnable, this, null);
        }

        internal override Object CloneObject()
        {
            ScriptableObject copy = (ScriptableObject)base.CloneObject();
            copy.Begin();
            return copy;
        }

        internal override void DestroyObject()
        {
            if (m_Destroyed) return;
            LifecycleMethods methods = LifecycleMethods.For(GetType());
            LifecycleMethods.Call(methods.OnDisable, this, null);
            LifecycleMethods.Call(methods.OnDestroy, this, null);
            FrameLoop.UnregisterScriptableObject(this);
            base.DestroyObject();
        }
    }
}
