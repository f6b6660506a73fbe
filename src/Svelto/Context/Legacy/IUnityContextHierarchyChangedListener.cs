/*
 * Callbacks that receive a MonoBehaviour added to or removed from a context hierarchy.
 */
using UnityEngine;

namespace Svelto.Context.Legacy
{
    public interface IUnityContextHierarchyChangedListener
    {
        void OnMonobehaviourAdded(MonoBehaviour component);
        void OnMonobehaviourRemoved(MonoBehaviour component);
    }
}
