// Stand-in for the Svelto framework (Svelto.WeakEvents): callbacks that do not keep their target alive. Written from the calls in src/.
using System;
using System.Reflection;

namespace Svelto.WeakEvents
{
    /// <summary>
    /// Holds a callback through a weak reference to its target object, so the callback does not
    /// keep the target alive. Invoke calls it while the target is alive (static methods always);
    /// once the target has been collected Invoke does nothing and returns false.
    /// </summary>
    public class WeakAction<T1>
    {
        readonly WeakActionCore _core;

        public WeakAction(Action<T1> listener)
        {
            _core = new WeakActionCore(listener);
        }

        public bool Invoke(T1 data)
        {
            return _core.Invoke(new object[] { data });
        }

        internal bool Is(Delegate listener)
        {
            return _core.Is(listener);
        }
    }

    /// <summary>The parameterless kind of WeakAction&lt;T1&gt;.</summary>
    public class WeakAction
    {
        readonly WeakActionCore _core;

        public WeakAction(Action listener)
        {
            _core = new WeakActionCore(listener);
        }

        public bool Invoke()
        {
            return _core.Invoke(null);
        }

        internal bool Is(Delegate listener)
        {
            return _core.Is(listener);
        }
    }

    sealed class WeakActionCore
    {
        readonly WeakReference _target;
        readonly MethodInfo _method;
        readonly bool _isStatic;

        public WeakActionCore(Delegate listener)
        {
            if (listener == null) throw new ArgumentNullException("listener");
            _method = listener.Method;
            _isStatic = listener.Target == null;
            if (!_isStatic) _target = new WeakReference(listener.Target);
        }

        public bool Invoke(object[] args)
        {
            object target = null;
            if (!_isStatic)
            {
                target = _target.Target;
                if (target == null) return false;
            }
            try
            {
                _method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw();
            }
            return true;
        }

        public bool Is(Delegate listener)
        {
            return listener != null && listener.Method == _method &&
                   (_isStatic ? listener.Target == null : ReferenceEquals(listener.Target, _target.Target));
        }
    }
}
