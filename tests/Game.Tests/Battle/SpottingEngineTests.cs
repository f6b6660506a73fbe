/*
 * Tests the spotting engine three ways: the local camera spotting an enemy within its spot range,
 * the local team's radar, and a team-wide spot dispatched straight to the engine. Each enemy is a
 * combat machine on team 1 with its own owner id and a visible flag. The first test records each
 * spotted state the observer hears as "owner:spotted". The last test builds its own battle root
 * around the engine, so a dispatch on its team observable reaches the engine directly.
 */
using System.Collections.Generic;
using RCNetwork.Events;
using Simulation.Hardware;
using Simulation.Sight;
using Svelto.Command.Dispatcher;
using UnityEngine;
using Xunit;

public class SpottingEngineTests
{
    /// <summary>
    /// An instance field, so each test starts with an empty list, since xUnit creates a new class
    /// instance per test; entries keep the order the observer heard them.
    /// </summary>
    readonly List<string> shown = new List<string>();

    /// <summary>
    /// All enemies are on team 1. Passing visible false gives a machine that, in the tests below,
    /// neither the radar nor the team-wide spot marks.
    /// </summary>
    static MachineCombatImplementor Enemy(GameObject context, int ownerId, bool visible = true)
    {
        MachineCombatImplementor enemy = CombatTests.Machine(context, name: "enemy" + ownerId);
        GuiScene.Set(enemy, "_ownerId", ownerId);
        enemy.GetComponent<MachineImplementor>().ownerTeamId = 1;
        enemy.GetComponent<MachineImplementor>().visible = visible;
        return enemy;
    }

    [Fact]
    public void AnEnemyInTheLocalCamerasRangeAndViewIsSpottedAndTheSpotSentThenClearedOnceOutOfRangeOrUnspottable()
    {
        MachineCombatImplementor mine = null, enemy = null;
        MachineSpotterImplementor camera = null;
        using BattleScene scene = new BattleScene(context =>
        {
            mine = CombatTests.Machine(context, true);
            enemy = Enemy(context, 2);
            camera = BattleScene.Add(context, "camera", typeof(MachineSpotterEntityDescriptorHolder), typeof(Camera), typeof(MachineSpotterImplementor)).GetComponent<MachineSpotterImplementor>();
        });
        scene.Build<SpottedStateObserver>().AddAction((ref PlayerSpottedState state) => shown.Add(state.ownerId + ":" + state.isSpotted));
        camera.spotRange = 50f;
        // At 10 m the enemy is inside the 50 m range set just above; the local machine itself is
        // never marked.
        enemy.transform.position = new Vector3(0f, 0f, 10f);
        FrameLoop.Run(1, 1.1f);
        Assert.True(enemy.GetSpotted().value);
        Assert.False(mine.GetSpotted().value);
        byte[] spot = (byte[])Assert.Single(ServerPhoton.Raised(scene.Build<IConnectionHandler>(), NetworkEvent.EnemySpotted));
        // The spot payload is read as two 32-bit ints: 0 at offset 0 and the enemy's owner id 2 at
        // offset 4.
        Assert.Equal((0, 2), (System.BitConverter.ToInt32(spot, 0), System.BitConverter.ToInt32(spot, 4)));

        // At 60 m the enemy is out of range, but one scene step leaves the spot in place; it
        // clears only after the frame loop run.
        enemy.transform.position = new Vector3(0f, 0f, 60f);
        BattleScene.Run(1);
        Assert.True(enemy.GetSpotted().value);
        FrameLoop.Run(1, 1.1f);
        Assert.False(enemy.GetSpotted().value);

        enemy.transform.position = new Vector3(0f, 0f, 10f);
        FrameLoop.Run(1, 1.1f);
        // Clearing spottable removes the spot with no further step, which gives the fourth
        // recorded entry.
        enemy.GetSpottable().value = false;
        Assert.Equal(new[] { "2:True", "2:False", "2:True", "2:False" }, shown);
    }

    [Fact]
    public void WhileTheLocalTeamsRadarIsActiveTheVisibleMachinesOfTheOtherTeamsAreSpotted()
    {
        MachineCombatImplementor enemy = null, hidden = null;
        RadarImplementor radar = null;
        using BattleScene scene = new BattleScene(context =>
        {
            CombatTests.Machine(context, true);
            enemy = Enemy(context, 2);
            hidden = Enemy(context, 3, false);
            radar = BattleScene.Add(context, "radar", typeof(RadarEntityDescriptorHolder), typeof(RadarImplementor)).GetComponent<RadarImplementor>();
        });
        // With the radar inactive, a frame loop run leaves the visible enemy unspotted.
        FrameLoop.Run(1, 1.1f);
        Assert.False(enemy.GetSpotted().value);
        radar.isRadarActive.value = true;
        FrameLoop.Run(1, 1.1f);
        Assert.True(enemy.GetSpotted().value);
        // The enemy created with visible false stays unspotted even with the radar on.
        Assert.False(hidden.GetSpotted().value);
    }

    // No first-commit line dispatches a team's spot (its observable stays in the installer), so the
    // engine is given one.
    [Fact]
    public void ATeamWideSpotMarksTheVisibleMachinesOfTheOtherTeams()
    {
        // The engine hears dispatches on this observable through the observer built on it, so no
        // scene event is needed.
        TeamSpottingStateObservable teamStates = new TeamSpottingStateObservable();
        using BattleRoot battle = new BattleRoot(new SpottingEngine(new RepositoryServiceImpl(), new SpotRequestObserver(new CommandDispatcher()), new SpottedStateObservable(), new TeamSpottingStateObserver(teamStates)));
        GameObject scene = new GameObject();
        MachineCombatImplementor mine = CombatTests.Machine(scene, true), enemy = Enemy(scene, 2), hidden = Enemy(scene, 3, false);
        foreach (MachineCombatImplementor machine in new[] { mine, enemy, hidden })
            battle.Build<PlayerMachineEntityDescriptor>(machine.gameObject.GetInstanceID(), machine.GetComponents<MonoBehaviour>());
        BattleRoot.Run(1);
        // A spot for team 0 that asks for visible enemies; both enemies here are on team 1.
        TeamSpottingState spot = new TeamSpottingState { teamId = 0, spotVisibleEnemies = true };
        teamStates.Dispatch(ref spot);
        Assert.True(enemy.GetSpotted().value);
        // Neither the enemy created with visible false nor the local machine is marked.
        Assert.False(hidden.GetSpotted().value || mine.GetSpotted().value);
    }
}
