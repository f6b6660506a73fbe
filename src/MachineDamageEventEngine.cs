using RCNetwork.Events;
using Svelto.Command.Dispatcher;
using Svelto.Context;
using Svelto.ECS;

/// <summary>
/// Receives the game server's machine damage events (player id, machine id, change, remaining
/// damage, power relic active) and reports them through the damage reporter.
/// </summary>
internal sealed class MachineDamageEventEngine : IEngine, IWaitForFrameworkDestruction, IDispatchableCommandWithDependency
{
    readonly MachineEvents _machineEvents;
    readonly EventBroadcaster _eventBroadcaster;
    readonly IDamageReporter _damageReporter;
    object[] _damage;

    public MachineDamageEventEngine(MachineEvents machineEvents, EventBroadcaster eventBroadcaster, IDamageReporter damageReporter)
    {
        _machineEvents = machineEvents;
        _eventBroadcaster = eventBroadcaster;
        _damageReporter = damageReporter;
        _eventBroadcaster.RegisterCommand(NetworkEvent.MachineDamaged, this);
    }

    public IDispatchableCommand Inject(object damage)
    {
        _damage = (object[])damage;
        return this;
    }

    public void Execute()
    {
        _damageReporter.ReportDamage((int)_damage[0], (int)_damage[1], (int)_damage[2], (float)_damage[3], (bool)_damage[4]);
    }

    public void OnFrameworkDestroyed()
    {
    }
}
