using Svelto.Context;
using Svelto.ECS;

internal sealed class evk : IEngine, IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
    readonly EventBroadcaster _eventBroadcaster;
    readonly MachineEvents _machineEvents;
    readonly gqs _syncRelay;

    public evk(EventBroadcaster eventBroadcaster, MachineEvents machineEvents, gqs syncRelay)
    {
        _eventBroadcaster = eventBroadcaster;
        _machineEvents = machineEvents;
        _syncRelay = syncRelay;
    }

    public void OnFrameworkInitialized()
    {
    }

    public void OnFrameworkDestroyed()
    {
    }
}
