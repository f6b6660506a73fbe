/*
 * Drives server-side commands through a command factory and checks what each one sends on the game
 * server connection or changes in the static session. Sent reads the payloads raised for one
 * network event through ServerPhoton.Raised and keeps only the last one, so each assertion sees
 * the most recent send of that event code. The first two tests take their container from a
 * HostStart that is disposed when the test ends. The third wires a bare IoC container with
 * Commands and checks how a network event component unregisters.
 */
using System;
using RCNetwork.Events;
using Scoring;
using Svelto.Command;
using Svelto.IoC;
using Xunit;

public class ServerCommandTests
{
    /// <summary>
    /// LastOrDefault of an empty list gives null, so this returns null when no event with that code
    /// has been raised yet; the unregistration test relies on that.
    /// </summary>
    static object Sent(IContainer container, NetworkEvent networkEvent)
    {
        return System.Linq.Enumerable.LastOrDefault(ServerPhoton.Raised(container.Build<IConnectionHandler>(), networkEvent));
    }

    /// <summary>
    /// Binds the connection and the broadcaster with AsSingle, so commands built from the returned
    /// factory resolve one shared connection. The container comes back through the out parameter so
    /// the caller can bind more and read sends from it.
    /// </summary>
    static ICommandFactory Commands(out IoCContainer container)
    {
        container = new IoCContainer();
        container.Bind<IConnectionHandler>().AsSingle<GameServerConnection>();
        container.Bind<EventBroadcaster>().AsSingle<RepositoryServiceImpl>();
        return new CommandFactory(container);
    }

    [Fact]
    public void BroadcastCommandsRouteTheirPayloadToTheCommandOfTheirEvent()
    {
        using HostStart start = new HostStart();
        ICommandFactory commands = start.Build<ICommandFactory>();

        var lockOn = new LockOnData(1, 2);
        // Each broadcast is checked right after its Execute. Sent filters by event code, so sends
        // made earlier under other codes don't affect the check.
        commands.Build<LockOnCommand>().Inject(lockOn).Execute();
        Assert.Equal(lockOn.Serialize(), Sent(start.Container, NetworkEvent.LockOnNotification));

        commands.Build<FireWeaponCommand2>().Inject(new FireWeaponArgs()).Execute();
        // A default FireWeaponArgs is expected to go out as a single zero byte.
        Assert.Equal(new byte[1], Sent(start.Container, NetworkEvent.FireWeaponEffect));

        var ping = new SerializableRecord(0.5f, 3);
        commands.Build<SetClientPingCommand>().Inject(ping).Execute();
        Assert.Equal(ping.Serialize(), Sent(start.Container, NetworkEvent.SetClientPing));

        var progress = new ScoreChangedCommandData(0.25f);
        commands.Build<BroadcastLoadingProgressCommand>().WithProgress(progress).Execute();
        Assert.Equal(progress.Serialize(), Sent(start.Container, NetworkEvent.BroadcastLoadingProgress));
    }

    [Fact]
    public void SessionStartFlagsTheBattleBeforeRunningTheQueuedStartRoutinesAndResetForgetsTheBattle()
    {
        using HostStart start = new HostStart();
        IContainer container = start.Container;
        ICommandFactory commands = start.Build<ICommandFactory>();
        var battle = container.Build<BattleInfoService>();
        bool? overWhenStarted = null;
        // The start leaves its own start routines queued in the session.
        GameModeService.GetStartRoutines().Clear();
        // The routine records whether the battle counted as over when the start routines ran. A
        // false value shows the session was flagged before they were pumped.
        GameModeService.GetStartRoutines().Add(Record(() => overWhenStarted = battle.IsBattleOver()));
        // Advances Time.time by 0.5 s before the session starts, so the start time checked later
        // is well above the reset value of 0.
        UnityEngine.FrameLoop.Run(1, 0.5f);

        commands.Build<StartSessionCommand>().Execute();
        UnityEngine.FrameLoop.Run(1, 0.02f);
        Assert.False(overWhenStarted);
        // Executing stamps the start time at the current clock, and the frame that follows adds
        // 0.02 s. The expected value is therefore Time.time minus that step, compared to 3 decimal
        // places.
        Assert.Equal(UnityEngine.Time.time - 0.02f, GameModeService.GetStartTime(), 3);

        // A battle is set first so the refresh has a map name to clear. After the refresh, the map
        // name, start time and lobby type are all back at their empty defaults.
        container.Build<MatchmakingService>().SetBattle("map", 2, null);
        commands.Build<RefreshCommand2>().Execute();
        Assert.Null(container.Build<MatchmakingService>().mapName);
        Assert.Equal(0f, GameModeService.GetStartTime());
        Assert.Equal(LobbyType.None, GameModeService.GetLobbyType());
    }

    /// <summary>
    /// Wraps an action as a coroutine that runs it on the first MoveNext and then ends, which is
    /// the form the start routine list holds.
    /// </summary>
    static System.Collections.IEnumerator Record(Action action)
    {
        action();
        yield break;
    }

    /// <summary>
    /// A minimal engine that accepts only NetworkEventComponent and keeps whatever the root hands
    /// it. This lets the test see whether the component is still registered.
    /// </summary>
    sealed class Holder : Svelto.ES.Legacy.IEngine
    {
        public readonly System.Collections.Generic.List<Svelto.ES.Legacy.IComponent> held = new System.Collections.Generic.List<Svelto.ES.Legacy.IComponent>();
        public Type[] AcceptedComponents() { return new[] { typeof(NetworkEventComponent) }; }
        public void Add(Svelto.ES.Legacy.IComponent obj) { held.Add(obj); }
        public void Remove(Svelto.ES.Legacy.IComponent obj) { held.Remove(obj); }
    }

    [Fact]
    public void AnUnregisteredClientIsAnnouncedAndLeavesItsContext()
    {
        Commands(out IoCContainer container);
        var root = new Svelto.ES.Legacy.EnginesRoot();
        var engine = new Holder();
        root.AddEngine(engine);
        // The root is bound as the weak context reference before the component is injected. The
        // test expects a true unregistration to remove the component from this root.
        container.Bind<Svelto.DataStructures.WeakReference<Svelto.ES.Legacy.IEntitySystemContext>>()
            .AsInstance(new Svelto.DataStructures.WeakReference<Svelto.ES.Legacy.IEntitySystemContext>(root));
        var component = container.Inject(new NetworkEventComponent());
        root.AddComponent(component);

        // With false, nothing is broadcast and the engine still holds the component. With true,
        // the client-unregistered event is sent and the component leaves the root.
        component.NotifyUnregistered(false);
        Assert.Null(Sent(container, NetworkEvent.ClientUnregistered));
        Assert.Single(engine.held);

        component.NotifyUnregistered(true);
        Assert.NotNull(Sent(container, NetworkEvent.ClientUnregistered));
        Assert.Empty(engine.held);
    }
}
