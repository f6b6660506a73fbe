/*
 * Observer that receives the TeamSpottingState values dispatched by its given observable.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class TeamSpottingStateObserver : Observer<TeamSpottingState>
{
    public TeamSpottingStateObserver(TeamSpottingStateObservable observable) : base(observable)
    {
    }
}
