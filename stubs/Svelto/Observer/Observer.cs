// Stand-in for the Svelto framework (Svelto.Observer): the value-less observer. Written from the calls in src/.
using System;
using System.Collections.Generic;

namespace Svelto.Observer
{
    /// <summary>Listens to an Observable; each Dispatch on it calls the actions it holds, in order (src/ adds none).</summary>
    public class Observer
    {
        readonly List<Action> _actions = new List<Action>();

        public Observer(Observable observable)
        {
            if (observable != null)
                observable.Notify += OnObservableDispatched;
        }

        void OnObservableDispatched()
        {
            foreach (var action in _actions.ToArray())
                action();
        }
    }
}
