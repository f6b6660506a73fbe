/*
 * Tests how a force field picks its target from colliders entering and leaving it. The helper
 * scene holds one local, selected field of player 1, and teams are assigned to three players. Each
 * machine part is a collider under a root registered with a machine id and an owner, so a collider
 * leads to a machine, an owner and a team. An enemy machine stays the target while any of its
 * colliders is inside, and a same-team machine is ignored. An unselected field takes no target,
 * and a collider with no machine only raises an environment hit.
 */
using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using UnityEngine;
using Xunit;

public class TargetSelectionEngineTests
{
    // A local force field in the scene at (0, 1, 0), of player 1 (team 10), its loadout selected;
    // player 2 is on team 20 and player 3 on team 10.
    static BattleScene Field(out ForceFieldImplementor field)
    {
        GameObject go = null;
        BattleScene scene = new BattleScene(context =>
        {
            go = BattleScene.Add(context, "field", typeof(ForceFieldEntityDescriptorHolder), typeof(ForceFieldImplementor), typeof(WeaponImplementor), typeof(HitEventsImplementor));
            go.transform.position = new Vector3(0f, 1f, 0f);
            ServerEngine.Serialize(go.GetComponent<ForceFieldImplementor>(), "_isLocal", true);
            // _selected true is what lets the field take targets; the second test clears it to
            // show none is taken.
            ProjectileEngineTests.Set(go.GetComponent<WeaponImplementor>(), "_selected", true, "_playerId", 1);
        });
        field = go.GetComponent<ForceFieldImplementor>();
        // Teams are assigned only after the scene is built, and before any collider enters.
        ColliderSet teams = scene.Build<ColliderSet>();
        teams.Assign(TargetType.Player, 1, 10);
        teams.Assign(TargetType.Player, 2, 20);
        teams.Assign(TargetType.Player, 3, 10);
        return scene;
    }

    // A collider of the machine whose root is registered under machineId, owned by the player.
    static Collider Part(BattleScene scene, int machineId, int owner, int layer)
    {
        // The collider is a child of the root registered under machineId, and the owner is
        // registered against that same id.
        GameObject root = new GameObject();
        Collider collider = new GameObject().AddComponent<SphereCollider>();
        collider.transform.parent = root.transform;
        collider.gameObject.layer = layer;
        scene.Build<TargetGameObjectRegistry>().Register(TargetType.Player, machineId, root);
        scene.Build<EnvironmentSet>().Register(TargetType.Player, owner, machineId);
        return collider;
    }

    [Fact]
    public void AnEnemyMachineEnteringTheFieldBecomesItsTargetUntilItsLastColliderLeaves()
    {
        using BattleScene scene = Field(out ForceFieldImplementor field);
        List<int> exits = new List<int>();
        field.ExitDispatcher().subscribers += (sender, id) => exits.Add(id);
        // Once the wheel is moved under the hull's root below, both colliders belong to machine 5
        // of player 2, team 20, despite their different layers. Friend is machine 6 of player 3,
        // on the field's own team 10.
        Collider hull = Part(scene, 5, 2, LegControllerMode.PlayerMachineLayer), wheel = Part(scene, 5, 2, LegControllerMode.EmptyMachineLayer), friend = Part(scene, 6, 3, LegControllerMode.PlayerMachineLayer);
        wheel.transform.parent = hull.transform.parent;

        // A same-team machine's collider is ignored.
        field.GetOnEnter().value = friend;
        Assert.False(field.HasTarget());
        field.GetOnEnter().value = hull;
        field.GetOnEnter().value = wheel;
        Assert.True(field.HasTarget());
        Assert.Equal(5, field.GetTargetId());
        // The stored value is 2, the target's owner id, rather than its team 20.
        Assert.Equal(2, BattleScene.Field(field, "_targetTeam"));
        // The hit point equals the field's own position, (0, 1, 0).
        Assert.Equal(new Vector3(0f, 1f, 0f), BattleScene.Field(field, "_hitPoint"));
        // Both colliders of machine 5 are tracked, which is why the target survives the hull's
        // exit below.
        Assert.Equal(2, field.Colliders().Count);

        field.GetOnExit().value = hull;
        Assert.True(field.HasTarget());
        field.GetOnExit().value = wheel;
        Assert.False(field.HasTarget());
        // The exit dispatcher fired once per leaving collider, each time with the field's own
        // instance id.
        Assert.Equal(new[] { field.gameObject.GetInstanceID(), field.gameObject.GetInstanceID() }, exits);

        // A second machine entering takes over the target, and its leaving drops it.
        Collider other = Part(scene, 7, 2, LegControllerMode.PlayerMachineLayer);
        // The hull re-enters for machine 5, then machine 7's collider takes over the target.
        // Machine 7's exit then clears the target even though the hull is still inside.
        field.GetOnEnter().value = hull;
        field.GetOnEnter().value = other;
        Assert.Equal(7, field.GetTargetId());
        field.GetOnExit().value = other;
        Assert.False(field.HasTarget());
    }

    [Fact]
    public void AnUnselectedFieldTakesNoTargetAndTheEnvironmentOnlyShowsAHit()
    {
        using BattleScene scene = Field(out ForceFieldImplementor field);
        List<Vector3> hits = new List<Vector3>();
        field.GetComponent<HitEventsImplementor>().hitEnvironment.subscribers += (sender, info) => hits.Add(info.ScenePosition);
        Collider rock = new GameObject().AddComponent<SphereCollider>();
        rock.transform.position = new Vector3(5f, 0f, 0f);
        field.GetOnEnter().value = rock;
        // A collider with no registered machine gives exactly one environment hit, at (4.5, 0.5,
        // 0), and no target.
        Assert.Equal(new[] { new Vector3(4.5f, 0.5f, 0f) }, hits);
        Assert.False(field.HasTarget());

        // With the field deselected, even an enemy machine's collider is not taken.
        field.GetComponent<WeaponImplementor>().selected = false;
        field.GetOnEnter().value = Part(scene, 5, 2, LegControllerMode.PlayerMachineLayer);
        Assert.False(field.HasTarget());
    }
}
