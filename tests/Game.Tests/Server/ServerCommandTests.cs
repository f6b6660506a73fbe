using System;
using RCNetwork.Events;
using Scoring;
using Svelto.Command;
using Svelto.IoC;
using Xunit;

public class ServerCommandTests
{
    static object Sent(IoCContainer container, NetworkEvent networkEvent)
    {
        return System.Linq.Enumerable.LastOrDefault(ServerPhoton.Raised(container.Build<IConnectionHandler>(), networkEvent));
    }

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
        ICommandFactory commands = Commands(out IoCContainer container);

        var lockOn = new LockOnData(1, 2);
        commands.Build<LockOnCommand>().Inject(lockOn).Execute();
        Assert.Equal(lockOn.Serialize(), Sent(container, NetworkEvent.LockOnNotification));

        commands.Build<FireWeaponCommand2>().Inject(new FireWeaponArgs()).Execute();
        Assert.Equal(new byte[1], Sent(container, NetworkEvent.FireWeaponEffect));

        var ping = new SerializableRecord(0.5f, 3);
        commands.Build<SetClientPingCommand>().Inject(ping).Execute();
        Assert.Equal(ping.Serialize(), Sent(container, NetworkEvent.SetClientPing));

        var progress = new ScoreChangedCommandData(0.25f);
        commands.Build<BroadcastLoadingProgressCommand>().WithProgress(progress).Execute();
        Assert.Equal(progress.Serialize(), Sent(container, NetworkEvent.BroadcastLoadingProgress));
    }

    [Fact]
    public void DispatchingCommandsHandTheirPayloadToTheirService()
    {
        ICommandFactory commands = Commands(out IoCContainer container);
        container.BindSelf<AbilityDispatchService>();
        container.BindSelf<AbilityQueueService>();
        container.BindSelf<CommandDispatcher>();
        container.Bind<ICommandDispatcher>().AsInstance(new ICommandDispatcher());
        container.BindSelf<Simulation.Factions.ActionHandler>();
        container.BindSelf<IMessageHandler>();

        int revision = 0;
        container.Build<AbilityDispatchService>().ItemValuesDispatched += (primary, secondary, r) => revision = r;
        commands.Build<DispatchCommand>().Inject(new ItemSaveData(null, null, -2)).Execute();
        Assert.Equal(-2, revision);

        container.Build<ICommandDispatcher>().Notify += (ref int index) => index = 9;
        var byRef = new FrameData(4);
        commands.Build<DispatchRequestCommand>().Inject(byRef).Execute();
        Assert.Equal(9, byRef.rqt);

        int seen = 0;
        container.Build<CommandDispatcher>().Notify += (ref int index) => { seen = index; index = 9; };
        var copied = new FrameData(4);
        commands.Build<RequestDispatchCommand>().Inject(copied).Execute();
        Assert.Equal(4, seen);
        Assert.Equal(4, copied.rqt);

        float hit = 0, move = 0;
        container.Build<Simulation.Factions.ActionHandler>().hit += v => hit = v;
        container.Build<Simulation.Factions.ActionHandler>().move += v => move = v;
        commands.Build<ToggleStateCommand>().Inject(new Simulation.Factions.CommandRequest(true, 3f)).Execute();
        commands.Build<ToggleStateCommand>().Inject(new Simulation.Factions.CommandRequest(false, 5f)).Execute();
        Assert.Equal(new[] { 3f, 5f }, new[] { hit, move });

        float countdown = 0;
        container.Build<IMessageHandler>().RegisterCountdownListener(s => countdown = s);
        commands.Build<ForwardMessageCommand>().Inject(new Photon.Lobby.ChatMessage(BitConverter.GetBytes(7.5f))).Execute();
        Assert.Equal(7.5f, countdown);
    }

    [Fact]
    public void SessionStartFlagsTheBattleBeforeRunningTheQueuedStartRoutinesAndResetForgetsTheBattle()
    {
        ICommandFactory commands = Commands(out IoCContainer container);
        container.BindSelf<GameModeService>();
        container.BindSelf<BattleInfoService>();
        container.BindSelf<MatchmakingService>();
        container.BindSelf<StateResetter>();
        var battle = container.Build<BattleInfoService>();
        bool? overWhenStarted = null;
        // A composed context leaves its own start routines queued in the session.
        GameModeService.__n4da04be195565999ad0c95de().Clear();
        GameModeService.__n4da04be195565999ad0c95de().Add(Record(() => overWhenStarted = battle.IsBattleOver()));
        UnityEngine.FrameLoop.Run(1, 0.5f);

        commands.Build<StartSessionCommand>().Execute();
        UnityEngine.FrameLoop.Run(1, 0.02f);
        Assert.False(overWhenStarted);
        Assert.Equal(UnityEngine.Time.time - 0.02f, GameModeService.psn(), 3);

        container.Build<MatchmakingService>().SetBattle("map", 2, null);
        commands.Build<RefreshCommand2>().Execute();
        Assert.Null(container.Build<MatchmakingService>().mapName);
        Assert.Equal(0f, GameModeService.psn());
        Assert.Equal(LobbyType.None, GameModeService.psr());
    }

    static System.Collections.IEnumerator Record(Action action)
    {
        action();
        yield break;
    }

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
        container.Bind<Svelto.DataStructures.WeakReference<Svelto.ES.Legacy.IEntitySystemContext>>()
            .AsInstance(new Svelto.DataStructures.WeakReference<Svelto.ES.Legacy.IEntitySystemContext>(root));
        var component = container.Inject(new NetworkEventComponent());
        root.AddComponent(component);

        component.NotifyUnregistered(false);
        Assert.Null(Sent(container, NetworkEvent.ClientUnregistered));
        Assert.Single(engine.held);

        component.NotifyUnregistered(true);
        Assert.NotNull(Sent(container, NetworkEvent.ClientUnregistered));
        Assert.Empty(engine.held);
    }
}
