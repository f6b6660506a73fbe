// Stand-in for the Svelto framework (Svelto.Observer.InterNamespace): an observer that maps the dispatched type to the listeners' type. Written from the calls in src/.
using System.Collections.Generic;

namespace Svelto.Observer.InterNamespace
{
    /// <summary>
    /// Subscribes to an Observable&lt;DispatchType&gt;; each dispatched value is turned into an
    /// ActionType by TypeMap and passed (by reference) to every added action, in the order added.
    /// </summary>
    public abstract class Observer<DispatchType, ActionType>
    {
        readonly List<ObserverAction<ActionType>> _actions = new List<ObserverAction<ActionType>>();

        protected Observer(Observable<DispatchType> observable)
        {
            if (observable != null)
                observable.Notify += OnObservableDispatched;
        }

        public void AddAction(ObserverAction<ActionType> action)
        {
            if (action != null)
                _actions.Add(action);
        }

        public void RemoveAction(ObserverAction<ActionType> action)
        {
            _actions.Remove(action);
        }

        protected abstract ActionType TypeMap(ref DispatchType dispatchNotification);

        void OnObservableDispatched(ref DispatchType dispatchNotification)
        {
            if (_actions.Count == 0) return;
            ActionType actionParameter = TypeMap(ref dispatchNotification);
            foreach (var action in _actions.ToArray())
                action(ref actionParameter);
        }
    }
}
