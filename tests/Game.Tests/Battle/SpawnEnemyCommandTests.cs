/*
 * Runs the spawn-enemy command on a hand-built base slot and checks what it sets up. The slot's
 * root ends up active, and the machine is registered under slot.machineId with its root, rigidbody
 * and collision graph. The owner id 7 maps to that machine and is among the active weapon ids. A
 * lobby-joined event carries the slot itself. The AI agent view gets team 1 and the slot's own
 * input wrapper.
 */
using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Simulation.SinglePlayer;
using Svelto.Command;
using UnityEngine;
using Xunit;

public class SpawnEnemyCommandTests
{
    [Fact]
    public void SpawnsTheSlotAsAnAiMachineRegisteredAsATargetAndAnnouncesIt()
    {
        using BattleScene scene = new BattleScene();
        GameObject root = new GameObject();
        Rigidbody body = BattleScene.Add(root, "body", typeof(Rigidbody)).GetComponent<Rigidbody>();
        BaseSlot slot = new BaseSlot { id = 42, root = root, rigidbody = body, machineMap = new MachineMap(), pivot = root.transform, input = new AIInputWrapper(),
            collisionSlots = new MachineCollisionSlots { collisionGraph = new WeaponSlot(null, null, new ConnectionGraphConfiguration()), projectileCollision = new ProjectileSlot() },
            motion = new MotionState { position = new Vector3(4f, 2f, 6f), muzzleTransform = root.transform, targetTransform = root.transform } };
        List<LobbyJoinedArgs> joined = new List<LobbyJoinedArgs>();
        scene.Build<EventQueue>().AddLobbyJoinedListener(joined.Add);

        SpawnEnemyCommand spawn = scene.Build<ICommandFactory>().Build<SpawnEnemyCommand>();
        // The first two arguments are the owner id 7 and the team id 1, which the owner and team
        // assertions below read back.
        spawn.Configure(7, 1, "bot", slot, 25f, 90f, false, -1, false, false);
        spawn.Execute();
        BattleScene.Run(1);

        Assert.True(root.activeSelf);
        Assert.Equal(slot.machineId, scene.Build<TargetGameObjectRegistry>().GetId(TargetType.Player, root));
        Assert.Same(body, scene.Build<TargetAnchors>().GetRigidbody(TargetType.Player, slot.machineId));
        Assert.Same(slot.collisionSlots.collisionGraph, scene.Build<TargetRegistry>().GetWeapon(TargetType.Player, slot.machineId));
        Assert.Equal(7, scene.Build<EnvironmentSet>().GetOwnerId(TargetType.Player, slot.machineId));
        Assert.Contains(7, scene.Build<IWeaponRegistry>().GetActiveIds());
        Assert.Same(slot, Assert.Single(joined).slot);
        // The AI agent view is looked up under the same slot.machineId the registry checks use.
        AIAgentDataComponentsNode node = scene.db.QueryEntityView<AIAgentDataComponentsNode>(slot.machineId);
        Assert.Equal(1, node.aiBotIdData.teamId);
        Assert.Same(slot.input, node.aiInputWrapper);
        // √13 is about 3.6056; the comparison is to four decimal places.
        Assert.Equal(Mathf.Sqrt(13f), node.aiMovementData.horizontalRadius, 4);
    }
}
