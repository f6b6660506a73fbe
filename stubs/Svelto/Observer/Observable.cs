// Stand-in for the Svelto framework (Svelto.Observer): the subjects that dispatch values to observers. Written from the calls in src/.
using System;

namespace Svelto.Observer
{
    /// <summary>Dispatch(ref value) hands the value to every observer built on this observable, in subscription order.</summary>
    public class Observable<DispatchType>
    {
        public event ObserverAction<DispatchType> Notify;

        public void Dispatch(ref DispatchType notification)
        {
            var notify = Notify;
            if (notify != null)
                notify(ref notification);
        }
    }

    /// <summary>A value-less observable: Dispatch() tells every observer built on it.</summary>
    public class Observable
    {
        public event Action Notify;

        public void Dispatch()
        {
            var notify = Notify;
            if (notify != null)
                notify();
        }
    }
}
