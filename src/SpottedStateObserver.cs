/*
 * Observes the PlayerSpottedState values that a SpottedStateObservable dispatches.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class SpottedStateObserver : Observer<PlayerSpottedState>
{
    public SpottedStateObserver(SpottedStateObservable observable) : base(observable)
    {
    }
}
