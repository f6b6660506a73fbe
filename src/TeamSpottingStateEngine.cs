/*
 * An engine that keeps the event broadcaster, spot source and team spotting state observable from
 * its constructor, but calls none of them.
 */
using Svelto.ECS;

internal sealed class TeamSpottingStateEngine : IEngine
{
    readonly EventBroadcaster _eventBroadcaster;
    readonly fvc _spotSource;
    readonly TeamSpottingStateObservable _spotState;

    public TeamSpottingStateEngine(EventBroadcaster eventBroadcaster, fvc spotSource, TeamSpottingStateObservable spotState)
    {
        _eventBroadcaster = eventBroadcaster;
        _spotSource = spotSource;
        _spotState = spotState;
    }
}
