// Stand-in for the Svelto framework (Svelto.Context): builds GameObjects and hands their MonoBehaviours to the context. Written from the calls in src/.
using System;
using Svelto.Context.Legacy;
using Svelto.Factories;
using UnityEngine;

namespace Svelto.Context
{
    /// <summary>
    /// Instantiates prefabs through the engine and passes every MonoBehaviour of the copy (inactive
    /// children included) to the context's hierarchy listener, which injects them. A prefab asked
    /// for by name is loaded from Resources; a missing one throws ArgumentException.
    /// </summary>
    public class GameObjectFactory : IGameObjectFactory
    {
        readonly IUnityContextHierarchyChangedListener _root;

        public GameObjectFactory(IUnityContextHierarchyChangedListener root)
        {
            _root = root;
        }

        public GameObject Build(string prefabName)
        {
            GameObject prefab = Resources.Load<GameObject>(prefabName);
            if (prefab == null)
                throw new ArgumentException("Svelto.Factories: prefab not found: " + prefabName, "prefabName");
            return Build(prefab);
        }

        public GameObject Build(GameObject prefab)
        {
            if (prefab == null)
                throw new ArgumentNullException("prefab", "Svelto.Factories: the prefab to build is null");

            GameObject copy = UnityEngine.Object.Instantiate(prefab);
            if (_root != null)
                foreach (MonoBehaviour component in copy.GetComponentsInChildren<MonoBehaviour>(true))
                    if (component != null)
                        _root.OnMonobehaviourAdded(component);
            return copy;
        }
    }
}
