using Hashtable = System.Collections.Hashtable;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Simulation.Hardware;
using Simulation.Hardware.Weapons;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class WeaponDataEngineTests
{
    static void Answer(WebServicesOperationCode operationCode, object result)
    {
        // Every answer places its result under parameter 0.
        PhotonRequestChannel.Instance.peer.RegisterAnswer((byte)operationCode, new OperationResponse { OperationCode = (byte)operationCode, Parameters = new Dictionary<byte, object> { [0] = result } });
    }

    static Hashtable Power(float multiplier) { return new Hashtable { ["damageMultiplier"] = multiplier }; }

    [Fact]
    public void AnUpgradableWeaponTakesTheDamageMultiplierOfItsSizeAndPowerOnceTheDataArrives()
    {
        // Both answers are registered before the scene is built, and removed in the finally block
        // since the peer is shared.
        Answer(WebServicesOperationCode.WeaponUpgradeData, new Dictionary<int, object> { [CubeTypeUtility.GetCubeId(ItemCategory.Laser, ItemSize.T2)] = new Hashtable { ["weaponSize"] = 200, ["weaponType"] = 100, ["normalizedWeaponXp"] = 0.5, ["weaponRating"] = 1, ["weaponRank"] = 1, ["weaponPowerIndex"] = 1 } });
        Answer(WebServicesOperationCode.WeaponXpData, new Hashtable { ["maxPower"] = 2, ["allWeaponData"] = new Dictionary<int, object[]> { [(int)ItemSize.T2] = new object[] { Power(1.1f), Power(1.25f) } } });
        try
        {
            WeaponImplementor weapon = null;
            using BattleScene scene = new BattleScene(context =>
            {
                weapon = BattleScene.Add(context, "weapon", typeof(GameEntityDescriptorHolder), typeof(WeaponImplementor)).GetComponent<WeaponImplementor>();
                ProjectileEngineTests.Set(weapon, "_itemCategory", ItemCategory.Laser, "_itemSize", ItemSize.T2, "_upgradable", true);
            });
            // Two steps let the answered data reach the weapon.
            BattleScene.Run(2);
            // Expected is 1.25, the second of the T2 multipliers, not the first.
            Assert.Equal(1.25f, weapon.powerUpgradeDamageMultiplier);
        }
        finally
        {
            PhotonRequestChannel.Instance.peer.RemoveAnswer((byte)WebServicesOperationCode.WeaponUpgradeData);
            PhotonRequestChannel.Instance.peer.RemoveAnswer((byte)WebServicesOperationCode.WeaponXpData);
        }
    }

    // A part of the machine, built in the machine's group (no builder of weapon parts is in this part
    // of the program).
    static GameObject Part<D>(BattleScene scene, GameObject machine, params System.Type[] implementors) where D : IEntityDescriptor, new()
    {
        GameObject part = BattleScene.Add(machine, "part", implementors);
        // The machine's instance id is the group, so removing the machine's grouped entities
        // reaches its parts.
        scene.Build<IEntityFactory>().BuildEntityInGroup<D>(part.GetInstanceID(), machine.GetInstanceID(), part.GetComponents<MonoBehaviour>());
        return part;
    }

    [Fact]
    public void TheWeaponStatsGiveGhostModulesTheT5CloakTimesAndWeaponsTheirTurnRatesInRadiansAndLockTimes()
    {
        Hashtable stats = new Hashtable { ["maxRotationSpeed"] = 90f, ["rotationAcceleration"] = 180f, ["initialRotationSpeed"] = 45f, ["lockTime"] = 2f,
            ["fullLockReleaseTime"] = 3f, ["changeLockTime"] = 1f, ["toInvisibleDuration"] = 1.5f, ["toVisibleDuration"] = 0.25f };
        // The same stats go under both cube ids, so the ghost module and the laser each find
        // theirs.
        Answer(WebServicesOperationCode.WeaponStats, new Dictionary<int, object> { [CubeTypeUtility.GetCubeId(ItemCategory.GhostModule, ItemSize.T5)] = stats, [CubeTypeUtility.GetCubeId(ItemCategory.Laser, ItemSize.T2)] = stats });
        try
        {
            using BattleScene scene = new BattleScene();
            GameObject machine = new GameObject("machine");
            machine.AddComponent<MachineImplementor>();
            GhostModuleImplementor ghost = Part<GhostModuleEntityDescriptor>(scene, machine, typeof(GhostModuleImplementor)).GetComponent<GhostModuleImplementor>();
            GameObject weapon = Part<WeaponAimEntityDescriptor>(scene, machine, typeof(WeaponImplementor), typeof(WeaponAimImplementor));
            ProjectileEngineTests.Set(weapon.GetComponent<WeaponImplementor>(), "_itemCategory", ItemCategory.Laser, "_itemSize", ItemSize.T2);
            WeaponAimImplementor turret = weapon.GetComponent<WeaponAimImplementor>();
            BattleScene.Run(1);
            // Cloak times are taken as given.
            Assert.Equal(new[] { 1.5f, 0.25f }, new[] { ghost.toInvisibleDuration, ghost.toVisibleDuration });
            // Degrees become radians: 90 → π/2, 180 → π, 45 → π/4.
            Assert.Equal(new[] { Mathf.PI / 2f, Mathf.PI, Mathf.PI / 4f }, new[] { turret.maxRotationSpeedRad, turret.maxRotationAccelerationRad, turret.initialRotationSpeedRad });
            Assert.Equal(new[] { 2f, 3f, 1f }, new[] { turret.lockTime, turret.fullLockReleaseTime, turret.changeLockTime });
        }
        finally
        {
            PhotonRequestChannel.Instance.peer.RemoveAnswer((byte)WebServicesOperationCode.WeaponStats);
        }
    }

    [Fact]
    public void TheWeaponsOfARemovedAiMachineAreNoLongerSelected()
    {
        using BattleScene scene = new BattleScene();
        GameObject machine = new GameObject("machine");
        // The machine is AI controlled; its weapon is selected before the step, then removed with
        // the group.
        machine.AddComponent<MachineImplementor>().aiControlled = true;
        WeaponImplementor weapon = Part<GameEntityDescriptor>(scene, machine, typeof(WeaponImplementor)).GetComponent<WeaponImplementor>();
        weapon.selected = true;
        BattleScene.Run(1);
        scene.Build<IEntityFunctions>().RemoveGroupedEntities(machine.GetInstanceID());
        // No step runs after the removal, so the deselection happens during the removal itself.
        Assert.False(weapon.selected);
    }
}
