using Svelto.Context;
using Svelto.ECS;

internal sealed class cug : IEngine, IWaitForFrameworkDestruction
{
    readonly MachineEvents _machineEvents;
    readonly EventBroadcaster _eventBroadcaster;
    readonly IDamageReporter _damageReporter;

    public cug(MachineEvents machineEvents, EventBroadcaster eventBroadcaster, IDamageReporter damageReporter)
    {
        _machineEvents = machineEvents;
        _eventBroadcaster = eventBroadcaster;
        _damageReporter = damageReporter;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
