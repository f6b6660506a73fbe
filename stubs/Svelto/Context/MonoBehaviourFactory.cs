// Stand-in for the Svelto framework (Svelto.Context): builds MonoBehaviours and hands them to the context. Written from the calls in src/.
using System;
using Svelto.Context.Legacy;
using Svelto.Factories;
using UnityEngine;

namespace Svelto.Context
{
    /// <summary>Runs the given constructor and passes the new component to the context's hierarchy listener (which injects it).</summary>
    public class MonoBehaviourFactory : IMonoBehaviourFactory
    {
        readonly IUnityContextHierarchyChangedListener _root;

        public MonoBehaviourFactory(IUnityContextHierarchyChangedListener root)
        {
            _root = root;
        }

        public T Build<T>(Func<T> constructor) where T : MonoBehaviour
        {
            if (constructor == null) throw new ArgumentNullException("constructor");
            T component = constructor();
            if (_root != null && component != null)
                _root.OnMonobehaviourAdded(component);
            return component;
        }
    }
}
