/*
 * Drives a mech leg on a test machine through the battle scene. The machine's forward axis is the
 * input. The leg's three colliders and foot transform are wired up in the setup, along with the
 * sound leg's tier and transform. The sound events the leg posts are read back from the event
 * manager's log. Only events posted after the count taken before setup are compared, so events
 * left by earlier tests do not affect the result.
 */
using System.Linq;
using Fabric;
using Simulation.Hardware;
using Simulation.Hardware.Movement.Hovers;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class MechLegTests
{
    [Fact]
    public void AMachinesLegsAreDrivenByItsInputEachStepAndLoopTheirSoundUntilItIsRemoved()
    {
        GameObject machine = null, center = null;
        CubeMechLeg leg = null;
        int before = EventManager.Instance.PostedCount;
        using BattleScene scene = new BattleScene(context =>
        {
            machine = MachineScene.Machine(context);
            machine.GetComponent<ControlVectors>().GetDefinition().forwardAxis = 1f;
            center = BattleScene.Add(machine, "center", typeof(MachineCenter));
            leg = BattleScene.Add(machine, "leg", typeof(CubeMechLeg), typeof(CubeLeg)).GetComponent<CubeMechLeg>();
            // Three colliders are needed because the assertion below reads the enabled state of
            // each of indices 0, 1 and 2.
            for (int i = 0; i < 3; i++) leg.colliders[i] = leg.gameObject.AddComponent<SphereCollider>();
            leg.footIKTransform = leg.transform;
            CubeLeg soundLeg = leg.GetComponent<CubeLeg>();
            soundLeg.tier = 8;
            soundLeg.T = soundLeg.transform;
            soundLeg.legData.isMoving = true;
        });

        // Off the ground the leg takes its air collider; held forwards, its foot does not anchor.
        Assert.Equal(new[] { false, true, false }, leg.colliders.Select(c => c.enabled));
        Assert.True(leg.legData.isInitialised);
        Assert.False(leg.legData.isAnchored);
        // Releasing the forward axis is what lets the foot anchor within the next two steps.
        machine.GetComponent<ControlVectors>().GetDefinition().forwardAxis = 0f;
        BattleScene.Run(2);
        Assert.True(leg.legData.isAnchored);

        // Removing the machine's entity ends the looping sound: the last expected event stops the
        // same key that was played second.
        scene.Build<IEntityFunctions>().RemoveEntity(machine.GetInstanceID());
        BattleScene.Run(2);
        string Sound(int key, EventAction action) { return StringLookup.iiz(key) + " " + action; }
        Assert.Equal(new[] { Sound(115410265, EventAction.PlaySound), Sound(115409970, EventAction.PlaySound), Sound(115409970, EventAction.StopSound) },
            EventManager.Instance.PostedEvents.TakeLast(EventManager.Instance.PostedCount - before).Select(e => e.EventName + " " + e.Action));
        // The three events are exactly those posted since setup, and each is posted on the
        // machine's center object, not on the leg.
        Assert.All(EventManager.Instance.PostedEvents.TakeLast(3), e => Assert.Same(center, e.ParentGameObject));
    }
}
