/*
 * Observes an EventObservable, receiving its EventObservableValue notifications through the Svelto
 * observer base.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class EventObservableObserver : Observer<EventObservableValue>
{
    public EventObservableObserver(EventObservable observable) : base(observable)
    {
    }
}
