// Stand-in for the Svelto framework (Svelto.Factories): the MonoBehaviour factory contract. Written from the calls in src/.
using System;
using UnityEngine;

namespace Svelto.Factories
{
    public interface IMonoBehaviourFactory
    {
        /// <summary>Runs constructor (which adds the component somewhere) and hands the new component to the context.</summary>
        T Build<T>(Func<T> constructor) where T : MonoBehaviour;
    }
}
