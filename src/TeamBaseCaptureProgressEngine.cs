using RCNetwork.Events;
using Simulation.Hardware.Weapons;
using Svelto.Command.Dispatcher;
using Svelto.Context;
using Svelto.ECS;

/// <summary>
/// Receives the game server's capture progress of the team bases (team index, captured amount,
/// normalised progress) and reports it through the damage reporter.
/// </summary>
internal sealed class TeamBaseCaptureProgressEngine : IEngine, IWaitForFrameworkDestruction, IDispatchableCommandWithDependency
{
    readonly IDamageReporter _damageReporter;
    readonly EventBroadcaster _eventBroadcaster;
    object[] _progress;

    public TeamBaseCaptureProgressEngine(IDamageReporter damageReporter, EventBroadcaster eventBroadcaster)
    {
        _damageReporter = damageReporter;
        _eventBroadcaster = eventBroadcaster;
        _eventBroadcaster.RegisterCommand(NetworkEvent.CaptureProgress, this);
    }

    public IDispatchableCommand Inject(object progress)
    {
        _progress = (object[])progress;
        return this;
    }

    public void Execute()
    {
        _damageReporter.ReportCaptureProgress(TargetType.TeamBase, (int)_progress[0], (float)_progress[1], (float)_progress[2]);
    }

    public void OnFrameworkDestroyed()
    {
    }
}
