// Stand-in for the Svelto framework (Svelto.IoC): a provider that keeps one instance per requesting type. Written from the calls in src/.
using System;
using System.Collections.Generic;

namespace Svelto.IoC
{
    /// <summary>
    /// Hands each requesting type its own instance of T, named after the requester: every object
    /// of the same class shares one instance, objects of different classes get different ones.
    /// Instances are created through T's parameterless constructor.
    /// </summary>
    public class NamedProvider<T> : IProvider<T> where T : class
    {
        readonly Dictionary<Type, T> _instances = new Dictionary<Type, T>();
        T _unnamed;

        public object Create(Type containerType)
        {
            if (containerType == null)
                return _unnamed ?? (_unnamed = (T) TypeActivator.CreateInstance(typeof(T)));

            T instance;
            if (!_instances.TryGetValue(containerType, out instance))
            {
                instance = (T) TypeActivator.CreateInstance(typeof(T));
                _instances[containerType] = instance;
            }
            return instance;
        }
    }
}
