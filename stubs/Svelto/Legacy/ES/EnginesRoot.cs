// Stand-in for the Svelto framework (Svelto.ES.Legacy): the legacy engines root. Written from the calls in src/.
using System;
using System.Collections.Generic;

namespace Svelto.ES.Legacy
{
    /// <summary>
    /// Hands each added component to every engine whose AcceptedComponents contains a type the
    /// component is an instance of (once per engine), and each removed component to the same
    /// engines' Remove. An engine added after some components receives the matching components
    /// already present, in the order they were added.
    /// </summary>
    public class EnginesRoot : IEnginesRoot
    {
        readonly List<IEngine> _engines = new List<IEngine>();
        readonly Dictionary<IEngine, Type[]> _accepted = new Dictionary<IEngine, Type[]>(ReferenceComparer<IEngine>.Instance);
        readonly List<IComponent> _components = new List<IComponent>();

        public void AddEngine(IEngine engine)
        {
            if (engine == null) throw new ArgumentNullException("engine");
            if (_accepted.ContainsKey(engine)) return;

            _engines.Add(engine);
            _accepted[engine] = engine.AcceptedComponents() ?? Type.EmptyTypes;

            foreach (IComponent component in _components.ToArray())
                if (Accepts(engine, component))
                    engine.Add(component);
        }

        public void AddComponent(IComponent component)
        {
            if (component == null) throw new ArgumentNullException("component");
            if (_components.Exists(c => ReferenceEquals(c, component))) return;

            _components.Add(component);
            foreach (IEngine engine in _engines.ToArray())
                if (Accepts(engine, component))
                    engine.Add(component);
        }

        public void RemoveComponent(IComponent component)
        {
            if (component == null) return;
            int index = _components.FindIndex(c => ReferenceEquals(c, component));
            if (index < 0) return;

            _components.RemoveAt(index);
            foreach (IEngine engine in _engines.ToArray())
                if (Accepts(engine, component))
                    engine.Remove(component);
        }

        bool Accepts(IEngine engine, IComponent component)
        {
            foreach (Type type in _accepted[engine])
                if (type != null && type.IsInstanceOfType(component))
                    return true;
            return false;
        }

        sealed class ReferenceComparer<T> : IEqualityComparer<T> where T : class
        {
            public static readonly ReferenceComparer<T> Instance = new ReferenceComparer<T>();
            public bool Equals(T x, T y) { return ReferenceEquals(x, y); }
            public int GetHashCode(T obj) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj); }
        }
    }
}
