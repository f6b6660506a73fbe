/*
 * Observer of IconChangeInfo values published by the given notification observable.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class ObserverHub : Observer<IconChangeInfo>
{
    public ObserverHub(NotificationObservable observable) : base(observable)
    {
    }
}
