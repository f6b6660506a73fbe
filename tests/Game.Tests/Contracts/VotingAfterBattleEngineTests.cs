using System;
using System.Collections.Generic;
using System.Linq;
using EventSystem.DataStructures;
using RCNetwork.Events;
using Svelto.Command;
using Svelto.Command.Dispatcher;
using Svelto.Context;
using Svelto.ECS;
using Svelto.ECS.Schedulers.Unity;
using Svelto.IoC;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class VotingAfterBattleEngineTests : IDisposable
{
    sealed class Window : IVotingAfterBattleMainWindowComponent, IVotingAfterBattleRefreshComponent
    {
        public int pedestal, refreshes;
        public DispatchOnChange<bool> confirmButtonPressed { get; } = new DispatchOnChange<bool>(1);
        public DispatchOnChange<bool> active { get; } = new DispatchOnChange<bool>(1);
        public DispatchOnSet<bool> victory { get; } = new DispatchOnSet<bool>(1);
        public DispatchOnSet<int> numWidgetShowAnimationsEnded { get; } = new DispatchOnSet<int>(1);
        public int numPlayersOnPedestal { set { pedestal = value; } }
        public void Refresh() { refreshes++; }
    }

    sealed class Robot : IVotingAfterBattleRobotWidgetComponent
    {
        public Robot(int position) { PedestalPosition = position; }
        public int PedestalPosition { get; }
        public DispatchOnSet<bool> Active { get; } = new DispatchOnSet<bool>();
        public DispatchOnSet<string> PlayerName { get; } = new DispatchOnSet<string>();
        public DispatchOnSet<string> DisplayName { get; } = new DispatchOnSet<string>();
        public DispatchOnSet<int> NumPlayersOnPedestal { get; } = new DispatchOnSet<int>();
        public DispatchOnSet<bool> IsMe { get; } = new DispatchOnSet<bool>();
        public DispatchOnSet<bool> IsMyTeam { get; } = new DispatchOnSet<bool>();
        public DispatchOnSet<string> ThresholdUpdated { get; } = new DispatchOnSet<string>();
        public DispatchOnSet<bool> ShowAnimationEnded { get; } = new DispatchOnSet<bool>();
    }

    sealed class Vote : IVotingAfterBattleRobotVoteComponent
    {
        public Vote(int id, int robotId, VoteType type, GameObject prefab)
        {
            RobotWidgetID = robotId; Type = type; ReceiveVoteParticlePrefab = prefab;
            ButtonPressed = new DispatchOnChange<bool>(id);
            ThresholdReached = new DispatchOnChange<string>(id);
            ButtonEnabled.value = true;
        }
        public int RobotWidgetID { get; }
        public DispatchOnChange<bool> ButtonPressed { get; }
        public DispatchOnSet<bool> ButtonEnabled { get; } = new DispatchOnSet<bool>();
        public DispatchOnSet<int> CountUpdated { get; } = new DispatchOnSet<int>();
        public DispatchOnChange<string> ThresholdReached { get; }
        public GameObject ReceiveVoteParticlePrefab { get; }
        public VoteType Type { get; }
    }

    sealed class MapState : IMapVisibilityState
    {
        public MapState() { mapVisibility.value = MapVisibility.Poor; }
        public DispatchOnSet<MapVisibility> mapVisibility { get; } = new DispatchOnSet<MapVisibility>();
        public bool isDefaultVisibility { get; set; }
    }

    // Nothing in the program implements IMusicPresenter yet.
    sealed class Music : IMusicPresenter
    {
        public int detached;
        public void Attach(MusicManagerView view) { }
        public void Detach() { detached++; }
    }

    // The votes sent to the game server: the player's name and the change of the count.
    List<string> SentVotes()
    {
        return ServerPhoton.Raised(_container.Build<IConnectionHandler>(), NetworkEvent.UpdateVotingAfterBattle).ConvertAll(content =>
        {
            var reader = new System.IO.BinaryReader(new System.IO.MemoryStream((byte[])content));
            return reader.ReadString() + " " + reader.ReadInt32();
        });
    }

    readonly HashSet<GameObject> _before = new HashSet<GameObject>(Object.FindObjectsOfType<GameObject>());
    readonly IoCContainer _container = new IoCContainer();
    readonly EnginesRoot _root = new EnginesRoot(new UnitySumbmissionEntityViewScheduler());
    readonly Window _window = new Window();
    readonly MapState _map = new MapState();
    readonly Music _music = new Music();
    readonly GameObject _prefab = new GameObject("vote particle");
    readonly Robot[] _robots;
    readonly Vote[] _votes;
    readonly VotingAfterBattleEngine _engine;

    public VotingAfterBattleEngineTests()
    {
        _container.BindSelf<EventBroadcasterService>();
        _container.BindSelf<FrameworkEventBus>();
        _container.BindSelf<HintEventObservable>();
        _container.BindSelf<IPlayerIdentityMap>();
        _container.BindSelf<WeaponRosterObservable>();
        _container.BindSelf<InventoryObserver>();
        _container.BindSelf<GameModeService>();
        _container.BindSelf<BattleInfoService>();
        _container.Bind<IConnectionHandler>().AsSingle<GameServerConnection>();
        _container.Bind<EventBroadcaster>().AsSingle<RepositoryServiceImpl>();
        _container.Bind<ICommandFactory>().AsInstance(new CommandFactory(_container));
        _container.Bind<IMusicPresenter>().AsInstance(_music);
        _engine = _container.Inject(new VotingAfterBattleEngine(_container.Build<InventoryObserver>(), _container.Build<EventBroadcasterService>(),
            new rm(_container.Build<HintEventObservable>()), _container.Build<FrameworkEventBus>(), new GameObjectFactory(null)));
        _root.AddEngine(_engine);

        IEntityFactory factory = _root.GenerateEntityFactory();
        factory.BuildEntity(1, new GenericEntityDescriptor<gfg>(), _window);
        factory.BuildEntity(2, new GenericEntityDescriptor<BattleStatsEntityView>(), _map);
        _robots = Enumerable.Range(0, 3).Select(p => new Robot(p)).ToArray();
        for (int i = 0; i < _robots.Length; i++) factory.BuildEntity(10 + i, new GenericEntityDescriptor<het>(), _robots[i]);
        _votes = new[] { new Vote(20, 10, VoteType.BestLooking, _prefab), new Vote(21, 11, VoteType.BestLooking, _prefab), new Vote(22, 11, (VoteType)1, _prefab) };
        for (int i = 0; i < _votes.Length; i++) factory.BuildEntity(20 + i, new GenericEntityDescriptor<fhw>(), _votes[i]);
        FrameLoop.Run(1, 0.02f);
    }

    public void Dispose()
    {
        _root.Dispose();
        foreach (GameObject gameObject in Object.FindObjectsOfType<GameObject>())
            if (!_before.Contains(gameObject)) Object.Destroy(gameObject);
    }

    void Player(string name, int id, bool isMe, bool isMyTeam, params (InGameStatId stat, uint value)[] stats)
    {
        _container.Build<EventBroadcasterService>().Broadcast(name, id, isMe, isMyTeam);
        if (stats.Length == 0) return;
        var roster = new WeaponRoster(id, stats.Select(s => new RosterEntry(s.stat, s.value)).ToList());
        _container.Build<WeaponRosterObservable>().Dispatch(ref roster);
    }

    void Ballot(string player, int count)
    {
        var vote = new ShortcutHintEvent(player, count, VoteType.BestLooking);
        _container.Build<HintEventObservable>().Dispatch(ref vote);
    }

    [Fact]
    public void RanksPlayersOntoThePedestalByScoreThenId()
    {
        Player("ann", 7, false, true, (InGameStatId.Score, 300u));
        Player("bob", 3, true, true, (InGameStatId.Points, 300u));

        _engine.GetBackground();

        Assert.Equal(new[] { "bob", "ann", null }, _robots.Select(r => r.PlayerName.value));
        Assert.Equal(new[] { true, true, false }, _robots.Select(r => r.Active.value));
        Assert.Equal(new[] { true, false, false }, _robots.Select(r => r.IsMe.value));
        Assert.Equal(new[] { false, true, false }, _robots.Select(r => r.IsMyTeam.value));
        Assert.Equal(new[] { 2, 2, 0 }, _robots.Select(r => r.NumPlayersOnPedestal.value));
        Assert.Equal((2, 1, true), (_window.pedestal, _window.refreshes, _window.active.value));
        Assert.Equal((MapVisibility.Good, 1), (_map.mapVisibility.value, _music.detached));
    }

    [Fact]
    public void RankingCountsOnlyScoreOrPointsTheLaterWinsAndAssignmentResetsTheScore()
    {
        Player("ann", 7, false, false, (InGameStatId.Score, 50u), (InGameStatId.Points, 1u));
        Player("cid", 5, false, false, (InGameStatId.Kill, 999u));
        Player("dan", 9, false, false, (InGameStatId.Score, 5u));
        Player("bob", 3, false, false, (InGameStatId.Score, 80u));
        Player("bob", 3, false, false);

        _engine.GetBackground();

        Assert.Equal(new[] { "dan", "ann", "bob" }, _robots.Select(r => r.PlayerName.value));
    }

    [Fact]
    public void VotesWaitForTheShowAnimationsThenSetTheCountOnThePlayersButton()
    {
        Player("ann", 7, false, false, (InGameStatId.Score, 9u));
        Player("bob", 3, false, false, (InGameStatId.Score, 5u));
        _engine.GetBackground();
        Ballot("bob", 4);
        _robots[0].ShowAnimationEnded.value = true;
        Assert.Equal(0, _votes[1].CountUpdated.value);

        _robots[1].ShowAnimationEnded.value = true;
        Assert.Equal(new[] { 0, 4, 0 }, _votes.Select(v => v.CountUpdated.value));
        Ballot("ann", 2);
        Assert.Equal(new[] { 2, 4, 0 }, _votes.Select(v => v.CountUpdated.value));
        Assert.Equal(2, Object.FindObjectsOfType<GameObject>().Count(o => o != _prefab && o.name.StartsWith(_prefab.name) && o.activeSelf));
    }

    [Fact]
    public void PressingAVoteSendsItAndLocksTheOtherButtonsOfItsKind()
    {
        Player("ann", 7, false, false, (InGameStatId.Score, 9u));
        Player("bob", 3, false, false, (InGameStatId.Score, 5u));
        _engine.GetBackground();

        _votes[1].ButtonPressed.value = true;
        Assert.Equal(new[] { false, true, true }, _votes.Select(v => v.ButtonEnabled.value));
        _votes[1].ButtonPressed.value = false;
        Assert.Equal(new[] { true, true, true }, _votes.Select(v => v.ButtonEnabled.value));
        Assert.Equal(new[] { "bob 1", "bob -1" }, SentVotes());

        _votes[2].ThresholdReached.value = "3/5";
        Assert.Equal(new[] { null, "3/5", null }, _robots.Select(r => r.ThresholdUpdated.value));
    }

    [Fact]
    public void TheScreenIsInteractiveOnceAndConfirmStartsTheSession()
    {
        Player("ann", 7, false, false);
        _engine.GetBackground();

        Assert.True(_engine.IsInteractive());
        Assert.False(_engine.IsInteractive());
        Assert.False(_engine.IsBlocked());
        Assert.True(_container.Build<BattleInfoService>().IsBattleOver());
        _window.confirmButtonPressed.value = true;
        FrameLoop.Run(1, 0.02f);
        Assert.False(_container.Build<BattleInfoService>().IsBattleOver());
    }
}
