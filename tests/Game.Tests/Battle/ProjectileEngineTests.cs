using System.Linq;
using RCNetwork.Events;
using Simulation.Hardware.Weapons;
using UnityEngine;
using Xunit;

public class ProjectileEngineTests
{
    // A lobbed shell in the scene, as its prefab carries it: the local player's (owner 3, team 0),
    // flying at 10 m/s along its forward axis, with a 2 m splash and 100 damage.
    internal static GameObject Shell(GameObject context)
    {
        GameObject shell = BattleScene.Add(context, "shell", typeof(LobbedProjectileEntityDescriptorHolder), typeof(ProjectileImplementor), typeof(ShotImplementor),
            typeof(WeaponImplementor), typeof(HitEventsImplementor), typeof(ImpactEffectsImplementor));
        shell.transform.rotation = Quaternion.LookRotation(Vector3.right, Vector3.up);
        Set(shell.GetComponent<ProjectileImplementor>(), "_startVelocity", new Vector3(10f, 0f, 0f), "_maxDuration", 5f, "_rearDamping", 2f, "_coneAngle", 45f);
        Set(shell.GetComponent<ShotImplementor>(), "_isLocal", true, "_ownerId", 3);
        Set(shell.GetComponent<WeaponImplementor>(), "_itemCategory", ItemCategory.Mortar, "_itemSize", ItemSize.T2, "_maxRange", 100f, "_damage", 100);
        Set(shell.GetComponent<ImpactEffectsImplementor>(), "_isOwner", true, "_prefab", Prefab("plain"), "_prefabMine", Prefab("mine"), "_prefab_E", Prefab("enemy"),
            "_audioEvent", "hit", "_audioEventHitMe", "hitMe", "_audioEventEnemyHitOther", "hitOther");
        return shell;
    }

    internal static void Set(object target, params object[] fieldsAndValues)
    {
        for (int i = 0; i < fieldsAndValues.Length; i += 2) ServerEngine.Serialize(target, (string)fieldsAndValues[i], fieldsAndValues[i + 1]);
    }

    static GameObject Prefab(string name)
    {
        GameObject prefab = new GameObject(name);
        prefab.SetActive(false);
        return prefab;
    }

    // What firing does: the engine hid the new shell; it is shown and set off from start now.
    static ProjectileImplementor Launch(GameObject shell, Vector3 start)
    {
        Assert.False(shell.activeSelf);
        ProjectileImplementor flight = shell.GetComponent<ProjectileImplementor>();
        shell.SetActive(true);
        shell.transform.position = start;
        flight.SetStartPosition(start);
        flight.SetStartTime(Time.timeSinceLevelLoad);
        flight.SetIsActive(true);
        return flight;
    }

    [Fact]
    public void FliesOnTheBallisticArcAndOnResyncShiftsTheStartByTheShootersMove()
    {
        GameObject shell = null;
        using BattleScene scene = new BattleScene(context => shell = Shell(context));
        ProjectileImplementor flight = Launch(shell, new Vector3(0f, 10f, 0f));
        BattleScene.Run(5);
        // At the last physics step, t seconds after the start: 10 t forward and g t² / 2 down.
        float t = shell.transform.position.x / 10f;
        Assert.True(t > 0f);
        Assert.Equal(10f + 0.5f * Physics.gravity.y * t * t, shell.transform.position.y, 4);

        Rigidbody shooter = new GameObject().AddComponent<Rigidbody>();
        shooter.position = new Vector3(0f, 0f, 2f);
        scene.Build<TargetAnchors>().Register(TargetType.Player, 3, shooter);
        flight.SetNeedsResync(true);
        BattleScene.Run(1);
        Assert.False(flight.NeedsResync());
        Assert.Equal(new Vector3(0f, 10f, 2f), flight.GetStartPosition());
        Assert.InRange(Time.timeSinceLevelLoad - flight.GetStartTime(), -Time.fixedDeltaTime, Time.fixedDeltaTime);
        Assert.Equal(flight.GetStartPosition(), shell.transform.position);
    }

    [Theory]
    [InlineData(100f, 0.1f)]
    [InlineData(1f, 5f)]
    public void ExpiresByRangeOrDurationTellingItsDestructionFirst(float maxRange, float maxDuration)
    {
        GameObject shell = null;
        using BattleScene scene = new BattleScene(context =>
        {
            shell = Shell(context);
            Set(shell.GetComponent<WeaponImplementor>(), "_maxRange", maxRange);
            Set(shell.GetComponent<ProjectileImplementor>(), "_maxDuration", maxDuration);
        });
        ProjectileImplementor flight = Launch(shell, new Vector3(0f, 10f, 0f));
        int destroyedId = 0;
        flight.GetDestroyedDispatcher().subscribers += (sender, id) => destroyedId = sender.GetIsActive() ? id : -1;
        BattleScene.Run(2);
        Assert.True(flight.GetIsActive());
        BattleScene.Run(6);
        Assert.False(flight.GetIsActive());
        Assert.Equal(shell.GetInstanceID(), destroyedId);
    }

    // A team base as the arena registers it (its team is its id), with one block at its root.
    static Collider Base(BattleScene scene, int team, Vector3 position)
    {
        GameObject root = new GameObject("base" + team);
        Collider block = new GameObject().AddComponent<SphereCollider>();
        block.transform.SetParent(root.transform);
        block.gameObject.layer = LegControllerMode.TeamBase;
        root.transform.position = position;
        MachineMap map = new MachineMap();
        map.AddBlock(new BlockData(), block.gameObject);
        scene.Build<EnvironmentSet>().Register(TargetType.TeamBase, team, team);
        scene.Build<TargetGameObjectRegistry>().Register(TargetType.TeamBase, team, root);
        scene.Build<TargetAnchors>().Register(TargetType.TeamBase, team, root.AddComponent<Rigidbody>());
        scene.Build<ConfigData>().Register(TargetType.TeamBase, team, map);
        scene.Build<ColliderSet>().Assign(TargetType.TeamBase, team, team);
        return block;
    }

    [Fact]
    public void AShellHittingItsOwnBaseSplashesOnlyTheEnemyBaseAndShowsItsHitThere()
    {
        GameObject shell = null;
        using BattleScene scene = new BattleScene(context => shell = Shell(context));
        Base(scene, 0, new Vector3(3f, 1f, 0f));
        Base(scene, 1, new Vector3(4.5f, 1f, 0f));
        IConnectionHandler server = scene.Build<IConnectionHandler>();
        int effects = ServerPhoton.Raised(server, NetworkEvent.FireWeaponEffect).Count, misses = ServerPhoton.Raised(server, NetworkEvent.FireMiss).Count;
        ProjectileImplementor flight = Launch(shell, new Vector3(0f, 1f, 0f));
        BattleScene.Run(20);

        // The sweep stopped the shell on its own base's face; only the enemy base took the hit and
        // the damage, so no miss was reported.
        Assert.False(flight.GetIsActive());
        Assert.Equal(2.5f, shell.transform.position.x, 4);
        Assert.Equal(effects + 2, ServerPhoton.Raised(server, NetworkEvent.FireWeaponEffect).Count);
        Assert.Equal(misses, ServerPhoton.Raised(server, NetworkEvent.FireMiss).Count);
        // The local player's hit on a live base: the enemy impact, the secondary and the protonium
        // effects at the hit, and the enemy-hit sound.
        Assert.Equal(new[] { "enemy", "mine", "mine" }, Object.FindObjectsOfType<Transform>().Where(t => t.name.EndsWith("(Clone)") && t.position == shell.transform.position)
            .Select(t => t.name.Replace("(Clone)", "")).OrderBy(n => n));
        Assert.Equal("hitOther", Fabric.EventManager.Instance.PostedEvents.Last().EventName);
    }
}
