using Hashtable = System.Collections.Hashtable;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Xunit;

public class WeaponDataEngineTests
{
    sealed class Weapon : HealthComponent, IDamageModifiers, CubeComponent2, IGhostVisibilityComponent
    {
        public bool upgradable = true;
        public ItemDescriptor itemDescriptor { get; set; } = new NonActivatableItemDescriptor(ItemCategory.Laser, ItemSize.T2);
        public int GetMinCount() { return 0; }
        public int GetMaxCount() { return 0; }
        public int GetCurrentCount() { return 0; }
        public bool GetIsDirty() { return false; }
        public bool GetIsPending() { return false; }
        public bool GetIsComplete() { return false; }
        public bool __n3714fe61b9de42585e19c93e() { return upgradable; }
        public bool IsAffectedByDifficulty() { return false; }
        public bool HasOwner() { return false; }
        public bool IsDetached() { return false; }
        public int GetTargetId() { return 0; }
        public int GetPlayerId() { return 0; }
        public int damage { get; set; }
        public float protoniumDamageScale { get; set; }
        public float teamDamageBuff { get; set; }
        public float customGameDamageMultiplier { get; set; }
        public float cpuDamageBoost { get; set; }
        public float campaignDifficultyFactor { get; set; }
        public float powerUpgradeDamageMultiplier { get; set; }
        public float toInvisibleDuration { get; set; }
        public float toVisibleDuration { get; set; }
    }

    static void Answer(byte operationCode, object result)
    {
        PhotonRequestChannel.Instance.peer.RegisterAnswer(operationCode, new OperationResponse { OperationCode = operationCode, Parameters = new Dictionary<byte, object> { [0] = result } });
    }

    static Hashtable Power(float multiplier) { return new Hashtable { ["damageMultiplier"] = multiplier }; }

    [Fact]
    public void UpgradableWeaponsTakeTheDamageMultiplierOfTheirSizeAndPowerOnceTheDataArrives()
    {
        Answer(233, new Dictionary<int, object> { [CubeTypeUtility.GetCubeId(ItemCategory.Laser, ItemSize.T2)] = new Hashtable { ["weaponSize"] = 200, ["weaponType"] = 100, ["normalizedWeaponXp"] = 0.5, ["weaponRating"] = 1, ["weaponRank"] = 1, ["weaponPowerIndex"] = 1 } });
        Answer(234, new Hashtable { ["maxPower"] = 2, ["allWeaponData"] = new Dictionary<int, object[]> { [(int)ItemSize.T2] = new object[] { Power(1.1f), Power(1.25f) } } });
        try
        {
            Weapon upgradable = new Weapon(), plain = new Weapon { upgradable = false };
            using BattleRoot battle = new BattleRoot(new WeaponPowerUpgradeEngine(new ServiceRequestFactoryImpl()));
            battle.factory.BuildEntity(1, BattleRoot.Views(typeof(StateView)), upgradable);
            battle.factory.BuildEntity(2, BattleRoot.Views(typeof(StateView)), plain);
            BattleRoot.Run(1);
            Assert.Equal(1f, plain.powerUpgradeDamageMultiplier);
            BattleRoot.Run(4);
            Assert.Equal(1.25f, upgradable.powerUpgradeDamageMultiplier);
        }
        finally
        {
            PhotonRequestChannel.Instance.peer.RemoveAnswer(233);
            PhotonRequestChannel.Instance.peer.RemoveAnswer(234);
        }
    }

    sealed class Turret : IItemDescriptorComponent, IRotationState, ILockSettings
    {
        public ItemDescriptor itemDescriptor { get; } = new NonActivatableItemDescriptor(ItemCategory.Laser, ItemSize.T2);
        public UnityEngine.Vector3 angularVelocity { get; set; }
        public float maxRotationAccelerationRad { get; set; }
        public float maxRotationSpeedRad { get; set; }
        public float initialRotationSpeedRad { get; set; }
        public float lockTime { get; set; }
        public float fullLockReleaseTime { get; set; }
        public float changeLockTime { get; set; }
        public float lockOnConeDot { get; }
        public bool isLooseLock { get; }
        public bool notifyTargetOfLock { get; }
    }

    static BattleRoot WithWeaponStats(Svelto.ECS.IEngine engine)
    {
        Hashtable stats = new Hashtable { ["maxRotationSpeed"] = 90f, ["rotationAcceleration"] = 180f, ["initialRotationSpeed"] = 45f, ["lockTime"] = 2f,
            ["fullLockReleaseTime"] = 3f, ["changeLockTime"] = 1f, ["toInvisibleDuration"] = 1.5f, ["toVisibleDuration"] = 0.25f };
        Answer(183, new Dictionary<int, object> { [CubeTypeUtility.GetCubeId(ItemCategory.GhostModule, ItemSize.T5)] = stats, [CubeTypeUtility.GetCubeId(ItemCategory.Laser, ItemSize.T2)] = stats });
        Svelto.IoC.IoCContainer container = new Svelto.IoC.IoCContainer();
        container.Bind<Svelto.ServiceLayer.IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        BattleRoot battle = new BattleRoot(container.Inject(engine));
        BattleRoot.Run(3);
        PhotonRequestChannel.Instance.peer.RemoveAnswer(183);
        return battle;
    }

    [Fact]
    public void GhostModulesTakeTheirCloakTimesFromTheT5Stats()
    {
        using BattleRoot battle = WithWeaponStats(new WeaponStatsEngine());
        Weapon ghost = new Weapon { itemDescriptor = new NonActivatableItemDescriptor(ItemCategory.GhostModule, ItemSize.T1) };
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(GhostModuleView)), ghost);
        BattleRoot.Run(1);
        Assert.Equal(1.5f, ghost.toInvisibleDuration);
        Assert.Equal(0.25f, ghost.toVisibleDuration);
    }

    [Fact]
    public void WeaponsTakeTheirTurnRatesInRadiansAndTheirLockTimesFromTheirStats()
    {
        using BattleRoot battle = WithWeaponStats(new WeaponStatsEngine2());
        Turret turret = new Turret();
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(WeaponEntityView)), turret);
        BattleRoot.Run(1);
        Assert.Equal(new[] { UnityEngine.Mathf.PI / 2f, UnityEngine.Mathf.PI, UnityEngine.Mathf.PI / 4f }, new[] { turret.maxRotationSpeedRad, turret.maxRotationAccelerationRad, turret.initialRotationSpeedRad });
        Assert.Equal(new[] { 2f, 3f, 1f }, new[] { turret.lockTime, turret.fullLockReleaseTime, turret.changeLockTime });
    }

    sealed class Item : IItemDescriptorComponent, MovementData, Simulation.Hardware.Movement.ICarryMassComponent, MachineMassData
    {
        public ItemDescriptor itemDescriptor { get; } = new NonActivatableItemDescriptor(ItemCategory.Wing, ItemSize.T3);
        public float horizontalMaxSpeed { get; set; }
        public float verticalMaxSpeed { get; set; }
        public float speedBoost { get; set; }
        public int minRequiredItems { get; set; }
        public float minRequiredItemsModifier { get; set; }
        public float maxCarryMass { get; set; }
        public float lightMachineMass { get; set; }
        public float heavyMachineMass { get; set; }
    }

    [Fact]
    public void MovementItemsTakeTheirSpeedsAndMassLimitsFromTheLoadedStats()
    {
        System.Reflection.FieldInfo cache = typeof(MovementStatsRequest).GetField("_cached", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
        cache.SetValue(null, null);
        Hashtable stats = new Hashtable { ["minRange"] = 80f, ["maxRange"] = 20f, ["accuracy"] = 1.5f, ["spread"] = 300f, ["recoil"] = 1000f, ["velocity"] = 4000f, ["burstCount"] = 3, ["cooldown"] = 0.1f, ["reload"] = 0f };
        Answer(184, new Dictionary<int, object> { [CubeTypeUtility.GetCubeId(ItemCategory.Wing, ItemSize.T3)] = stats });
        try
        {
            Svelto.IoC.IoCContainer container = new Svelto.IoC.IoCContainer();
            container.Bind<Svelto.ServiceLayer.IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
            using BattleRoot battle = new BattleRoot(container.Inject(new ItemSpeedEngine()));
            BattleRoot.Run(3);
            Item wing = new Item();
            battle.factory.BuildEntity(1, BattleRoot.Views(typeof(MachineItemView)), wing);
            BattleRoot.Run(1);
            Assert.Equal(new[] { 80f, 20f, 1.5f, 3f, 0.1f }, new[] { wing.horizontalMaxSpeed, wing.verticalMaxSpeed, wing.speedBoost, wing.minRequiredItems, wing.minRequiredItemsModifier });
            Assert.Equal(new[] { 300f, 1000f, 4000f }, new[] { wing.maxCarryMass, wing.lightMachineMass, wing.heavyMachineMass });
        }
        finally
        {
            PhotonRequestChannel.Instance.peer.RemoveAnswer(184);
            cache.SetValue(null, null);
        }
    }
}
