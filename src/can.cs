using Svelto.ECS;

internal sealed class can : IEngine
{
    readonly EventBroadcaster _eventBroadcaster;
    readonly fvc _spotSource;
    readonly ayw _spotState;

    public can(EventBroadcaster eventBroadcaster, fvc spotSource, ayw spotState)
    {
        _eventBroadcaster = eventBroadcaster;
        _spotSource = spotSource;
        _spotState = spotState;
    }
}
