using Svelto.Context;
using Svelto.ECS;

internal sealed class fsu : IEngine, IWaitForFrameworkDestruction
{
    readonly IDamageReporter _damageReporter;
    readonly EventBroadcaster _eventBroadcaster;

    public fsu(IDamageReporter damageReporter, EventBroadcaster eventBroadcaster)
    {
        _damageReporter = damageReporter;
        _eventBroadcaster = eventBroadcaster;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
