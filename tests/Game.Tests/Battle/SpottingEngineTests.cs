using System.Collections.Generic;
using RCNetwork.Events;
using Simulation;
using Simulation.Hardware;
using Simulation.Sight;
using Svelto.Command.Dispatcher;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class SpottingEngineTests
{
    sealed class Machine : ISpottedStateComponent, ISpotOwnerComponent, IOwnerTeamIdComponent, IMachineVisibilityComponent, ISpottableComponent, ILocalPlayer, IRigidBodyComponent
    {
        public readonly DispatchOnSet<bool> spotted, spottable;
        public float checkedAt;
        public Machine(int id) { spotted = new DispatchOnSet<bool>(id); spottable = new DispatchOnSet<bool>(id) { value = true }; }
        public DispatchOnSet<bool> __n4fa798b79626853353637e4e() { return spotted; }
        public float __nf00a8605d3348ee2940c98c5() { return checkedAt; }
        public void __n6fdf7210ccd4c14a4dfc2b3d(float time) { checkedAt = time; }
        public int ownerId { get; set; }
        public bool ownedByMe { get; set; }
        public int ownerTeamId { get; set; }
        public bool isVisible { get; set; } = true;
        public DispatchOnSet<bool> __n27eaa3f601a9ffb14855d550() { return spottable; }
        public bool isLocal { get; set; }
        public Rigidbody rb { get; } = new GameObject().AddComponent<Rigidbody>();
    }

    sealed class Spotter : ISpotterComponent, ISpotOwnerComponent, IOwnerTeamIdComponent, UnitComponent
    {
        public Vector3 spotPositionWorld { get; set; }
        public float spotRange { get; set; } = 50f;
        public float innerSpotRange { get; } = 1f;
        public int ownerId { get; set; } = 1;
        public bool ownedByMe { get; set; } = true;
        public int ownerTeamId { get; set; }
        public ViewFrustum __nb3301bb166240cb886c93a01() { return new ViewFrustum(new GameObject().AddComponent<Camera>()); }
    }

    readonly btl graphics = new btl();
    readonly List<string> shown = new List<string>();
    readonly Svelto.IoC.IoCContainer network = new Svelto.IoC.IoCContainer();

    // The spots sent to the game server: the spotting team and the spotted player.
    List<(int, int)> Routed()
    {
        return ServerPhoton.Raised(network.Build<IConnectionHandler>(), NetworkEvent.EnemySpotted).ConvertAll(content =>
            (System.BitConverter.ToInt32((byte[])content, 0), System.BitConverter.ToInt32((byte[])content, 4)));
    }
    readonly ayw teamStates = new ayw();

    BattleRoot Battle(out Machine mine, out Machine enemy)
    {
        graphics.Notify += (ref os state) => shown.Add(state.ownerId + ":" + state.isSpotted);
        network.Bind<IConnectionHandler>().AsSingle<GameServerConnection>();
        network.Bind<EventBroadcaster>().AsSingle<RepositoryServiceImpl>();
        BattleRoot battle = new BattleRoot(new SpottingEngine(network.Build<EventBroadcaster>(), new tf(new CommandDispatcher()), graphics, new cyd(teamStates)));
        mine = new Machine(1) { ownerId = 1, ownedByMe = true, isLocal = true };
        enemy = new Machine(2) { ownerId = 2, ownerTeamId = 1 };
        enemy.rb.position = new Vector3(0f, 0f, 10f);
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(CoolantView)), mine);
        battle.factory.BuildEntity(2, BattleRoot.Views(typeof(CoolantView)), enemy);
        return battle;
    }

    [Fact]
    public void AnEnemyInASpottersRangeAndViewIsSpottedAndTheSpotSentThenClearedOnceOutOfRange()
    {
        using BattleRoot battle = Battle(out Machine mine, out Machine enemy);
        battle.factory.BuildEntity(3, BattleRoot.Views(typeof(gqb), typeof(UnitView)), new Spotter());
        BattleRoot.Run(2);
        Assert.True(enemy.spotted.value);
        Assert.False(mine.spotted.value);
        Assert.Equal(new[] { "2:True" }, shown);
        Assert.Equal((0, 2), Routed()[0]);

        enemy.rb.position = new Vector3(0f, 0f, 60f);
        BattleRoot.Run(1);
        Assert.True(enemy.spotted.value);
        BattleRoot.Run(1, 1.1f);
        Assert.False(enemy.spotted.value);
        Assert.Equal(new[] { "2:True", "2:False" }, shown);
    }

    [Fact]
    public void ATeamWideSpotMarksVisibleEnemiesAndLosingSpottabilityClearsIt()
    {
        using BattleRoot battle = Battle(out Machine mine, out Machine enemy);
        Machine hidden = new Machine(4) { ownerId = 4, ownerTeamId = 1, isVisible = false };
        battle.factory.BuildEntity(4, BattleRoot.Views(typeof(CoolantView)), hidden);
        BattleRoot.Run(1);
        aie spot = new aie { pmu = 0, pmv = true };
        teamStates.Dispatch(ref spot);
        Assert.True(enemy.spotted.value);
        Assert.False(hidden.spotted.value);
        Assert.False(mine.spotted.value);
        Assert.Empty(Routed());

        enemy.spottable.value = false;
        Assert.False(enemy.spotted.value);
        Assert.Equal(new[] { "2:True", "2:False" }, shown);
    }
}
