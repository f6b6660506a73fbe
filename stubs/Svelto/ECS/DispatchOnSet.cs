// Stand-in for the Svelto framework (Svelto.ECS): a value that tells its listeners each time it is set. Written from the calls in src/.
using System;

namespace Svelto.ECS
{
    /// <summary>Setting value calls every listener with (senderID, value), in the order they were added.</summary>
    public class DispatchOnSet<T>
    {
        protected T _value;
        readonly int _senderID;
        Action<int, T> _subscribers;

        public DispatchOnSet(int senderID)
        {
            _senderID = senderID;
        }

        public DispatchOnSet()
        {
        }

        public T value
        {
            get { return _value; }
            set { SetValue(value); }
        }

        protected virtual void SetValue(T newValue)
        {
            _value = newValue;
            Dispatch();
        }

        protected void Dispatch()
        {
            var subscribers = _subscribers;
            if (subscribers != null) subscribers(_senderID, _value);
        }

        public void NotifyOnValueSet(Action<int, T> action)
        {
            _subscribers += action;
        }

        public void StopNotify(Action<int, T> action)
        {
            _subscribers -= action;
        }
    }
}
