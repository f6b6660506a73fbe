/*
 * Follows the server's machine destroyed event for player 7 on a local machine in team 1. The
 * machine's team entity view is expected to be removed at once. After two frames the machine
 * should be rebuilt as an AI machine, with its collider moved to the AI layer and its player slot
 * given an AI input wrapper.
 */
using RCNetwork.Events;
using Simulation.Hardware;
using Simulation.Hardware.Weapons;
using Simulation.RenderingLimits;
using Simulation.SinglePlayer;
using UnityEngine;
using Xunit;

public class MachineDestroyEngineTests
{
    [Fact]
    public void TheServersMachineDestroyedEventStripsTheMachinesEntitiesThenReturnsItAsAnAiMachineOnTheAiLayer()
    {
        MachineCombatImplementor machine = null;
        Collider hull = null;
        using BattleScene scene = new BattleScene(context =>
        {
            machine = CombatTests.Machine(context, true);
            machine.GetComponent<MachineImplementor>().ownerTeamId = 1;
            machine.gameObject.AddComponent<ToggleOptimizationsOnVisibility>();
            machine.gameObject.AddComponent<ToggleScriptsOnVisibility>();
            hull = BattleScene.Add(machine.gameObject, "hull", typeof(SphereCollider)).GetComponent<Collider>();
        });
        GameObject root = machine.gameObject;
        int id = root.GetInstanceID();
        // Nothing in this part creates a player's machine slot, so the test gives the directory one.
        BaseSlot slot = new BaseSlot { id = id, root = root, rigidbody = root.GetComponent<Rigidbody>(), machineMap = new MachineMap(), pivot = root.transform, input = "player input",
            collisionSlots = new MachineCollisionSlots { collisionGraph = new WeaponSlot(null, null, new ConnectionGraphConfiguration()), projectileCollision = new ProjectileSlot() },
            motion = new MotionState { muzzleTransform = root.transform, targetTransform = root.transform } };
        // The slot registered under "pilot" is the one whose input the AI conversion is expected
        // to replace.
        scene.Build<IPlayerDirectory>().Register("pilot", slot);
        // Links player 7 to the machine's instance id, which is how the event's player number
        // reaches this machine.
        scene.Build<EnvironmentSet>().Register(TargetType.Player, 7, id);

        CombatTests.FromServer(scene, NetworkEvent.MachineDestroyed, 7);
        // This is checked before any frame runs, so the view is removed while the event itself is
        // handled.
        Assert.False(scene.db.EntityViewExists<TeamView2>(id));
        BattleScene.Run(2);
        Assert.Equal(LegControllerMode.AIControlled, hull.gameObject.layer);
        AIAgentDataComponentsNode ai = scene.db.QueryEntityView<AIAgentDataComponentsNode>(id);
        Assert.Equal(1, ai.aiBotIdData.teamId);
        Assert.Equal(7, ai.aiBotIdData.playerId);
        Assert.Same(Assert.IsType<AIInputWrapper>(slot.input), ai.aiInputWrapper);
    }
}
