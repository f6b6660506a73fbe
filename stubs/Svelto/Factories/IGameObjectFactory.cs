// Stand-in for the Svelto framework (Svelto.Factories): the GameObject factory contract. Written from the calls in src/.
using UnityEngine;

namespace Svelto.Factories
{
    public interface IGameObjectFactory
    {
        /// <summary>Instantiates the prefab found under prefabName (registered or in Resources).</summary>
        GameObject Build(string prefabName);

        /// <summary>Instantiates a copy of prefab.</summary>
        GameObject Build(GameObject prefab);
    }
}
