/*
 * Drives two engines through their observers using containers built by hand rather than a started
 * scene. The first test wires up a buff observable, a dispatcher that records each notification as
 * text, and lookup tables that link weapon 7, the name "pilot" and the entries of 4. It then
 * dispatches three multipliers at TeamBuffEngine. The second test registers two audio stoppers
 * with a legacy engines root, removes one of them, and emits a game object signal at
 * SupernovaAudioEngine.
 */
using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Simulation.TeamBuff;
using Svelto.IoC;
using Svelto.Observer;
using UnityEngine;
using Xunit;

public class BuffAndAudioEngineTests
{
    [Fact]
    public void EachBuffRescalesTheTeamsCubeCountersFromTheLastMultiplierAndDispatchesTheTotals()
    {
        Observable<BuffAppliedSnapshot> buffs = new Observable<BuffAppliedSnapshot>();
        BuffEffectiveDispatcher effective = new BuffEffectiveDispatcher();
        List<string> totals = new List<string>();
        // Each notification is recorded as team:buffed/value x multiplier, so the final assertion
        // checks both the order of the notifications and their values.
        effective.Notify += (ref PlayerCubesBuffedDependency d) => totals.Add(d.teamId + ":" + d.buffedTotal + "/" + d.valueTotal + "x" + d.multiplier);
        IoCContainer container = BattleRoot.Container();
        container.Bind<BuffAppliedObserver>().AsInstance(new BuffAppliedObserver(buffs));
        container.Bind<IDispatchBuffEffective>().AsInstance(effective);
        container.BindSelf<IWeaponRegistry>();
        container.BindSelf<IPlayerIdentityMap>();
        container.Build<IWeaponRegistry>().Register(7, "pilot");
        container.Build<ColliderSet>().Assign(TargetType.Player, 7, 1);
        container.Build<EnvironmentSet>().Register(TargetType.Player, 4, 7);
        MachineMap cubes = new MachineMap();
        // The counters start at values 4 and 2, which add up to the valueTotal 6 that both
        // recorded totals show.
        BlockData big = new BlockData { denominator = 10 }, small = new BlockData { denominator = 6 };
        big.SetValue(4);
        small.SetValue(2);
        cubes.GetCounters().Add(big);
        cubes.GetCounters().Add(small);
        container.Build<ConfigData>().Register(TargetType.Player, 4, cubes);
        container.Inject(new TeamBuffEngine());

        foreach (float multiplier in new[] { 2f, 3f, 0f })
        {
            BuffAppliedSnapshot snapshot = new BuffAppliedSnapshot { buffAppliedFromMech = new[] { 9f, multiplier } };
            buffs.Dispatch(ref snapshot);
        }
        // Only two totals are expected, so the 0 multiplier must dispatch nothing. The big
        // counter's final denominator of 30 equals its starting 10 times the last non-zero
        // multiplier, 3.
        Assert.Equal(new[] { "4:32/6x2", "4:48/6x3" }, totals);
        Assert.Equal(30, big.denominator);
    }

    sealed class Source : IAudioStopper
    {
        public int stopped;
        public void StopAudio() { stopped++; }
    }

    [Fact]
    public void ASupernovaStopsEveryAudioSourceAndPlaysItsOwnSoundAtTheSource()
    {
        IoCContainer container = new IoCContainer();
        container.BindSelf<GameObjectSignal>();
        container.BindSelf<SoundEventQueue>();
        container.BindSelf<GameModeService>();
        Svelto.ES.Legacy.EnginesRoot legacyRoot = new Svelto.ES.Legacy.EnginesRoot();
        Source kept = new Source(), removed = new Source();
        legacyRoot.AddComponent(kept);
        legacyRoot.AddComponent(removed);
        legacyRoot.AddEngine(container.Inject(new SupernovaAudioEngine()));
        // This source is removed before the signal is emitted, so only the kept source should
        // count a stop.
        legacyRoot.RemoveComponent(removed);
        GameObject star = new GameObject();
        try
        {
            container.Build<GameObjectSignal>().Emit(star);
            // The last posted Fabric event is the one the engine is expected to have played in
            // response to the signal.
            Fabric.PostedEvent played = Fabric.EventManager.Instance.PostedEvents[Fabric.EventManager.Instance.PostedEvents.Count - 1];
            Assert.Equal(1, kept.stopped);
            Assert.Equal(0, removed.stopped);
            Assert.Equal("Supernova", played.EventName);
            Assert.Same(star, played.ParentGameObject);
        }
        finally { Object.Destroy(star); }
    }
}
