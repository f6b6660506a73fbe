/*
 * Observer of capture-objective fill changes, fed by the observable passed to its constructor.
 */
using Svelto.Observer;
using Svelto.Observer.IntraNamespace;

internal sealed class ObjectiveVisualStateObserver : Observer<ObjectiveVisualStateChange>
{
    public ObjectiveVisualStateObserver(Observable<ObjectiveVisualStateChange> observable) : base(observable)
    {
    }
}
