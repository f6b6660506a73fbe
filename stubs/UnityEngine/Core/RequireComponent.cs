// Stand-in for the game engine's API (UnityEngine): components a script needs on its object. Written from the calls in src/.
using System;

namespace UnityEngine
{
    /// <summary>AddComponent of a class carrying this first adds the named components if the object has none of them.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }
}
