using Simulation.AI;
using Simulation.SinglePlayer;
using Svelto.Command;
using UnityEngine;
using Xunit;

public class WaypointTests
{
    static WaypointContextImplementor Waypoints(GameObject context, int team, params PathNode[] paths)
    {
        GameObject holder = BattleScene.Add(context, "waypoints", typeof(WaypointEntityDescriptorHolder), typeof(WaypointContextImplementor));
        WaypointContextImplementor waypoints = holder.GetComponent<WaypointContextImplementor>();
        ServerEngine.Serialize(waypoints, "_npcTeamId", team);
        ServerEngine.Serialize(waypoints, "_paths", paths);
        return waypoints;
    }

    [Fact]
    public void ASpawnedBotsTreeGetsThePatrolPathsOfItsTeamsWaypointContext()
    {
        PathNode[] paths = null;
        using BattleScene scene = new BattleScene(context =>
        {
            // The team 2 context without paths is built first, so the bot of team 1 cannot be
            // given it by order alone.
            Waypoints(context, 2);
            paths = new[] { BattleScene.Add(context, "path", typeof(PathNode)).GetComponent<PathNode>() };
            Waypoints(context, 1, paths);
        });
        GameObject root = new GameObject();
        // The tree is on the slot's root, and the spawn writes the patrol paths into one of its
        // variables.
        BehaviorDesigner.Runtime.BehaviorTree tree = root.AddComponent<BehaviorDesigner.Runtime.BehaviorTree>();
        Rigidbody body = new GameObject().AddComponent<Rigidbody>();
        body.transform.parent = root.transform;
        BaseSlot slot = new BaseSlot { id = 4243, root = root, rigidbody = body, machineMap = new MachineMap(), pivot = root.transform, input = new AIInputWrapper(),
            collisionSlots = new MachineCollisionSlots { collisionGraph = new WeaponSlot(null, null, new ConnectionGraphConfiguration()), projectileCollision = new ProjectileSlot() },
            motion = new MotionState { muzzleTransform = root.transform, targetTransform = root.transform } };
        SpawnEnemyCommand spawn = scene.Build<ICommandFactory>().Build<SpawnEnemyCommand>();
        // Team 1, so the bot must take the second context's paths.
        spawn.Configure(7, 1, "bot", slot, 25f, 90f, false, -1, false, false);
        spawn.Execute();
        BattleScene.Run(1);

        // The variable holds the very array the context was given.
        Assert.Same(paths, tree.GetVariable(StringLookup.Get(115435242)).GetValue());
    }
}
