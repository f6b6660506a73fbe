/*
 * An engine that keeps the TeamSpottingStateObserver passed to its constructor in a readonly
 * field.
 */
using Svelto.ECS;

internal sealed class bag : IEngine
{
    readonly TeamSpottingStateObserver _spotRelay;

    public bag(TeamSpottingStateObserver spotRelay)
    {
        _spotRelay = spotRelay;
    }
}
