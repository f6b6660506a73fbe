// Stand-in for the Svelto framework (Svelto.Context): tells lifecycle listeners when the framework starts and stops. Written from the calls in src/.
using System.Collections.Generic;
using System.Linq;

namespace Svelto.Context
{
    /// <summary>
    /// Keeps the registered listeners in registration order (a listener registered twice is kept
    /// once) and calls them when told to. Each notification goes out once: the listeners of that
    /// kind are released after being called.
    /// </summary>
    public class ContextNotifier : IContextNotifer
    {
        readonly List<IWaitForFrameworkInitialization> _toInitialize = new List<IWaitForFrameworkInitialization>();
        readonly List<IWaitForFrameworkDestruction> _toDeinitialize = new List<IWaitForFrameworkDestruction>();

        public void AddFrameworkInitializationListener(IWaitForFrameworkInitialization obj)
        {
            if (obj != null && !_toInitialize.Any(l => ReferenceEquals(l, obj)))
                _toInitialize.Add(obj);
        }

        public void AddFrameworkDestructionListener(IWaitForFrameworkDestruction obj)
        {
            if (obj != null && !_toDeinitialize.Any(l => ReferenceEquals(l, obj)))
                _toDeinitialize.Add(obj);
        }

        public void NotifyFrameworkInitialized()
        {
            // listeners may register further listeners while being told; those are told too
            for (int i = 0; i < _toInitialize.Count; i++)
                _toInitialize[i].OnFrameworkInitialized();
            _toInitialize.Clear();
        }

        public void NotifyFrameworkDeinitialized()
        {
            for (int i = 0; i < _toDeinitialize.Count; i++)
                _toDeinitialize[i].OnFrameworkDestroyed();
            _toDeinitialize.Clear();
        }
    }
}
