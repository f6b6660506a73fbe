using System;
using System.Collections.Generic;
using System.Linq;
using EventSystem.DataStructures;
using RCNetwork.Events;
using Simulation.GraphicsSettings.Entities;
using Simulation.GraphicsSettings.Implementors;
using Svelto.ECS;
using UnityEngine;
using Xunit;

// The voting screen after a battle, as its scene carries it (a window, three robot widgets on the pedestal and
// three vote buttons, the map), through the program as host/ starts it.
public class VotingAfterBattleEngineTests : IDisposable
{
    readonly GameObject _prefab = new GameObject("vote particle");
    readonly BattleScene _scene;
    VotingAfterBattleMainWindowImplementor _window;
    MapSettingsImplementor _map;
    readonly VotingAfterBattleRobotWidgetImplementor[] _robots = new VotingAfterBattleRobotWidgetImplementor[3];
    readonly VotingAfterBattleRobotVoteImplementor[] _votes = new VotingAfterBattleRobotVoteImplementor[3];

    public VotingAfterBattleEngineTests()
    {
        _scene = new BattleScene(context =>
        {
            GameObject window = BattleScene.Add(context, "voting", typeof(VotingAfterBattleMainWindowEntityDescriptorHolder), typeof(VotingAfterBattleMainWindowImplementor));
            _window = window.GetComponent<VotingAfterBattleMainWindowImplementor>();
            ServerEngine.Serialize(_window, "_pedestal", window.AddComponent<UIGrid>());
            _map = BattleScene.Add(context, "map", typeof(MapSettingsEntityDescriptorHolder), typeof(MapSettingsImplementor)).GetComponent<MapSettingsImplementor>();
            BattleScene.Add(context, "music", typeof(MusicManagerView));
            for (int i = 0; i < 3; i++)
            {
                _robots[i] = BattleScene.Add(window, "robot", typeof(VotingAfterBattleRobotWidgetEntityDescriptorHolder), typeof(VotingAfterBattleRobotWidgetImplementor)).GetComponent<VotingAfterBattleRobotWidgetImplementor>();
                ServerEngine.Serialize(_robots[i], "_pedestalPosition", i);
            }
            for (int i = 0; i < 3; i++)
            {
                _votes[i] = BattleScene.Add(window, "vote", typeof(VotingAfterBattleRobotVoteEntityDescriptorHolder), typeof(VotingAfterBattleRobotVoteImplementor)).GetComponent<VotingAfterBattleRobotVoteImplementor>();
                ServerEngine.Serialize(_votes[i], "_robotWidget", _robots[i == 0 ? 0 : 1].gameObject);
                ServerEngine.Serialize(_votes[i], "_type", i == 2 ? (VoteType)1 : VoteType.BestLooking);
                ServerEngine.Serialize(_votes[i], "_receiveVoteParticlePrefab", _prefab);
                _votes[i].ButtonEnabled.value = true;
            }
        });
    }

    public void Dispose()
    {
        _scene.Dispose();
        UnityEngine.Object.Destroy(_prefab);
    }

    void Player(string name, int id, bool isMe, bool isMyTeam, params (InGameStatId stat, uint value)[] stats)
    {
        _scene.Build<EventBroadcasterService>().Broadcast(name, id, isMe, isMyTeam);
        if (stats.Length == 0) return;
        var roster = new WeaponRoster(id, stats.Select(s => new RosterEntry(s.stat, s.value)).ToList());
        _scene.Build<WeaponRosterObservable>().Dispatch(ref roster);
    }

    void Ballot(string player, int count)
    {
        var vote = new ShortcutHintEvent(player, count, VoteType.BestLooking);
        _scene.Build<HintEventObservable>().Dispatch(ref vote);
    }

    void Show()
    {
        _scene.root.navigationService.ShowScreen(GuiScreens.VotingAfterBattleScreen);
        BattleScene.Run(2);
    }

    [Fact]
    public void TheScreenRanksPlayersOntoThePedestalByScoreThenIdAndClearsTheMap()
    {
        Player("ann", 7, false, true, (InGameStatId.Score, 300u));
        Player("bob", 3, true, true, (InGameStatId.Points, 300u));

        Show();

        Assert.Equal(new[] { "bob", "ann", null }, _robots.Select(r => r.PlayerName.value));
        Assert.Equal(new[] { true, true, false }, _robots.Select(r => r.Active.value));
        Assert.Equal(new[] { true, false, false }, _robots.Select(r => r.IsMe.value));
        Assert.Equal(new[] { false, true, false }, _robots.Select(r => r.IsMyTeam.value));
        Assert.Equal(new[] { 2, 2, 0 }, _robots.Select(r => r.NumPlayersOnPedestal.value));
        Assert.Equal((2, MapVisibility.Good), (_window.GetComponent<UIGrid>().maxPerLine, _map.mapVisibility.value));
    }

    [Fact]
    public void RankingCountsOnlyScoreOrPointsTheLaterWinsAndAssignmentResetsTheScore()
    {
        Player("ann", 7, false, false, (InGameStatId.Score, 50u), (InGameStatId.Points, 1u));
        Player("cid", 5, false, false, (InGameStatId.Kill, 999u));
        Player("dan", 9, false, false, (InGameStatId.Score, 5u));
        Player("bob", 3, false, false, (InGameStatId.Score, 80u));
        Player("bob", 3, false, false);

        Show();

        Assert.Equal(new[] { "dan", "ann", "bob" }, _robots.Select(r => r.PlayerName.value));
    }

    [Fact]
    public void VotesWaitForTheShowAnimationsThenSetTheCountOnThePlayersButton()
    {
        Player("ann", 7, false, false, (InGameStatId.Score, 9u));
        Player("bob", 3, false, false, (InGameStatId.Score, 5u));
        Show();
        Ballot("bob", 4);
        _robots[0].ShowAnimationEnded.value = true;
        Assert.Equal(0, _votes[1].CountUpdated.value);

        _robots[1].ShowAnimationEnded.value = true;
        Assert.Equal(new[] { 0, 4, 0 }, _votes.Select(v => v.CountUpdated.value));
        Ballot("ann", 2);
        Assert.Equal(new[] { 2, 4, 0 }, _votes.Select(v => v.CountUpdated.value));
        Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<GameObject>().Count(o => o != _prefab && o.name.StartsWith(_prefab.name) && o.activeSelf));
    }

    [Fact]
    public void PressingAVoteSendsItAndLocksTheOtherButtonsOfItsKind()
    {
        Player("ann", 7, false, false, (InGameStatId.Score, 9u));
        Player("bob", 3, false, false, (InGameStatId.Score, 5u));
        Show();

        _votes[1].ButtonPressed.value = true;
        Assert.Equal(new[] { false, true, true }, _votes.Select(v => v.ButtonEnabled.value));
        _votes[1].ButtonPressed.value = false;
        Assert.Equal(new[] { true, true, true }, _votes.Select(v => v.ButtonEnabled.value));
        List<string> sent = ServerPhoton.Raised(_scene.Build<IConnectionHandler>(), NetworkEvent.UpdateVotingAfterBattle).ConvertAll(content =>
        {
            var reader = new System.IO.BinaryReader(new System.IO.MemoryStream((byte[])content));
            return reader.ReadString() + " " + reader.ReadInt32();
        });
        Assert.Equal(new[] { "bob 1", "bob -1" }, sent);

        _votes[2].ThresholdReached.value = "3/5";
        Assert.Equal(new[] { null, "3/5", null }, _robots.Select(r => r.ThresholdUpdated.value));
    }

    [Fact]
    public void TheWindowIsActiveUntilTheScreenIsLeftAndConfirmStartsTheSession()
    {
        Player("ann", 7, false, false);
        Show();
        Assert.True(_window.active.value);
        _scene.Build<IInputService>().PopCurrentNavigationState(true);
        Assert.False(_window.active.value);

        Assert.True(_scene.Build<BattleInfoService>().IsBattleOver());
        _window.confirmButtonPressed.value = true;
        BattleScene.Run(1);
        Assert.False(_scene.Build<BattleInfoService>().IsBattleOver());
    }
}
