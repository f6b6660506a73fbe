using System.Reflection;
using HSDataStructures;
using Simulation.Hardware;
using Simulation.Hardware.Movement;
using Simulation.Hardware.Movement.Hovers;
using Svelto.ECS;
using Svelto.IoC;
using UnityEngine;
using Xunit;

sealed class HoverMachine : IMachineOwnerComponent, IHoverStatsComponent, IMachineUpdateComponent, IRigidBodyComponent, IMachineFunctionalsComponent, IMachineStunComponent
{
    public bool ownedByMe { get; set; } = true;
    public bool ownedByAi { get; set; }
    public int ownerMachineId { get; set; }
    public int ownerTeamId { get; set; }
    public Rigidbody rb { get; set; }
    public bool functionalsEnabled { get; set; } = true;
    public bool stunned { get; set; }
    public bool dirty;
    public int parts;
    public float carry, massPerPart, power, powerRatio, climb, acceleration, torque, angular, maxHover, hover, lateral;

    public bool __n20f213d1a2e8c4ef7d1865a2() { return dirty; }
    public void __n74ad228b091239a7720792fa(bool value) { dirty = value; }
    public int __n6fa52993a238e78f2c63306a() { return parts; }
    public void __n3df87b8ad648e125940499d0(int value) { parts = value; }
    public void __nb1a057a77277f287295824de(float value) { carry = value; }
    public void __nbd11d9ef06064886bc3c03c9(float value) { massPerPart = value; }
    public float __n2b8e8bca5330bede7c646a86() { return power; }
    public void __n4d4c6ffee089573589dec17e(float value) { powerRatio = value; }
    public void __ncdfb49e2f0a7b5c9e68f48ca(float value) { climb = value; }
    public void __nb203a658e71929fd70b1b76e(float value) { acceleration = value; }
    public void __n9d5dbe1c8f77795feb10e117(float value) { torque = value; }
    public void __n6d5d4ae3b869d62617f06172(float value) { angular = value; }
    public void __n6c30d021b0227ecc3d366a44(float value) { maxHover = value; }
    public void __nc0902af22910ea21530a68bd(float value) { hover = value; }
    public void __ndffda3c0ae46a8f2a53805ab(float value) { lateral = value; }
    public bool __nd0bb88e2ee581c7d74443b4f() { return false; }
}

sealed class HoverPart : IPartMachineComponent, IPartStateComponent, IStatsSource, ICarryMassComponent, MachineMassData, IHoverInfoComponent
{
    public int machine;
    public bool enabled { get { return isPartEnabled.value; } }
    public bool disabled { get { return !enabled; } }
    public DispatchOnChange<bool> isPartEnabled { get; }
    public DispatchOnChange<bool> isPartDisabled { get; } = new DispatchOnChange<bool>();
    public DispatchOnSet<bool> statsUpdated { get; }
    public float maxCarryMass { get; set; }
    public float lightMachineMass { get; set; }
    public float heavyMachineMass { get; set; }
    public Transform forcePointTransform { get; set; }
    public float initialYPos { get; set; }
    public float distanceToGround { get; set; }
    public RaycastHit raycastHit { get; set; }
    public float validGroundScalar { get; set; }
    public Vector3 lastPos { get; set; }
    public int resetLastPosUpdates { get; set; }

    public HoverPart(int id, int machine, bool enabled = true)
    {
        this.machine = machine;
        isPartEnabled = new DispatchOnChange<bool>(id) { value = enabled };
        statsUpdated = new DispatchOnSet<bool>(id);
    }

    public int __n7ab8f05a04b703f99f2fa84d() { return machine; }
    public bool __n3714fe61b9de42585e19c93e() { return true; }
}

public class ShipHoverEngineTests
{
    static readonly IEntityDescriptorInfo Part = BattleRoot.Views(typeof(HoverInfoEntityView), typeof(MachineItemView));

    static HoverPart AddPart(BattleRoot battle, int id, float light, float heavy, bool enabled = true)
    {
        HoverPart part = new HoverPart(id, 1, enabled) { maxCarryMass = 300f, lightMachineMass = 1000f, heavyMachineMass = 1400f };
        VehicleMovementParameters p = new GameObject().AddComponent<VehicleMovementParameters>();
        p.maxHoverHeightLight = p.accelerationLight = p.lateralDampingLight = light;
        p.maxHoverHeightHeavy = p.accelerationHeavy = p.lateralDampingHeavy = heavy;
        battle.Build(id, 1, Part, part, p);
        return part;
    }

    [Fact]
    public void AveragesEnabledPartsBlendedByMassAndScalesHoverHeightByCarryOverMass()
    {
        using BattleRoot battle = new BattleRoot(BattleRoot.Container().Inject(new ShipHoverEngine()));
        HoverMachine ship = new HoverMachine { rb = new GameObject().AddComponent<Rigidbody>(), power = 600f };
        ship.rb.mass = 1200f;
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(HoverEntityView2)), ship);
        AddPart(battle, 2, 2f, 4f);
        AddPart(battle, 3, 2f, 4f);
        AddPart(battle, 4, 100f, 100f, enabled: false);
        BattleRoot.Run(2);

        float coefficient = 14.81f / Physics.gravity.magnitude;
        Assert.Equal(2, ship.parts);
        Assert.Equal(600f, ship.massPerPart);
        Assert.Equal(600f * coefficient, ship.carry, 3);
        Assert.Equal(0.5f, ship.powerRatio);
        Assert.Equal(3f, ship.maxHover);
        Assert.Equal(3f, ship.acceleration);
        Assert.Equal(3f, ship.lateral);
        Assert.Equal(3f * 0.5f * coefficient, ship.hover, 3);
        Assert.False(ship.dirty);
    }

    [Fact]
    public void RecalculatesOnlyOwnedMachinesAndOnlyWhenAPartChanges()
    {
        using BattleRoot battle = new BattleRoot(BattleRoot.Container().Inject(new ShipHoverEngine()));
        HoverMachine ship = new HoverMachine { rb = new GameObject().AddComponent<Rigidbody>() };
        HoverMachine remote = new HoverMachine { ownedByMe = false, rb = ship.rb };
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(HoverEntityView2)), ship);
        battle.factory.BuildEntity(9, BattleRoot.Views(typeof(HoverEntityView2)), remote);
        HoverPart part = AddPart(battle, 2, 2f, 2f);
        BattleRoot.Run(2);
        Assert.Equal(1, ship.parts);
        Assert.Equal(0, remote.parts);

        ship.parts = 7;
        BattleRoot.Run(1);
        Assert.Equal(7, ship.parts);

        part.isPartEnabled.value = false;
        BattleRoot.Run(1);
        Assert.Equal(0, ship.parts);
        Assert.Equal(0f, ship.massPerPart);
    }
}

public class PlayerHoverEngineTests
{
    static HoverMachine Machine(BattleRoot battle, out HoverSettings settings, out HoverPart hover)
    {
        GameObject go = new GameObject();
        HoverMachine machine = new HoverMachine { rb = go.AddComponent<Rigidbody>() };
        settings = go.AddComponent<HoverSettings>();
        typeof(HoverSettings).GetField("hoverCount", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(settings, 1);
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(HoverEntityView2)), machine, settings, go.AddComponent<ControlVectors>());
        hover = new HoverPart(2, 1) { forcePointTransform = go.transform };
        battle.Build(2, 1, BattleRoot.Views(typeof(HoverInfoEntityView)), hover);
        return machine;
    }

    [Fact]
    public void AirborneMachineIsBrakedAndItsFallDampedAgainstGravity()
    {
        using BattleRoot battle = new BattleRoot(new PlayerHoverEngine(new InputProvider()));
        HoverMachine machine = Machine(battle, out HoverSettings settings, out HoverPart hover);
        hover.lastPos = new Vector3(0f, 0.1f, 0f);
        machine.rb.velocity = new Vector3(0f, 0f, 2f);
        BattleRoot.Run(2);

        Assert.Equal(new Vector2(1.5f, 2.5f), settings.GetHeightBoundaries());
        Assert.Equal(4.5f, settings.GetMaxHeight());
        Assert.Equal(float.MaxValue, hover.distanceToGround);
        Assert.Equal(0, settings.GetNumOfHoversOnGround());
        // Falling 0.1 in a 0.02 s step at the 0.1 damping floor, doubled: one g upwards for a step.
        Assert.Equal(-Physics.gravity.y * 0.02f, machine.rb.velocity.y, 4);
        // Braking grows with speed squared: 2 * 2 * brake strength 1 for a step.
        Assert.Equal(2f - 4f * 0.02f, machine.rb.velocity.z, 4);
        Assert.Equal(Vector3.zero, hover.lastPos);
    }

    [Fact]
    public void SkipsStunnedMachinesAndHoldsHoverForcesForTwoTicksAfterAPartToggles()
    {
        using BattleRoot battle = new BattleRoot(new PlayerHoverEngine(new InputProvider()));
        HoverMachine machine = Machine(battle, out HoverSettings settings, out HoverPart hover);
        hover.lastPos = new Vector3(0f, 0.1f, 0f);
        machine.stunned = true;
        machine.rb.velocity = new Vector3(0f, 0f, 2f);
        BattleRoot.Run(2);
        Assert.Equal(new Vector3(0f, 0f, 2f), machine.rb.velocity);

        machine.stunned = false;
        hover.isPartEnabled.value = false;
        hover.isPartEnabled.value = true;
        BattleRoot.Run(1);
        Assert.Equal(1, hover.resetLastPosUpdates);
        Assert.Equal(Vector3.zero, hover.lastPos);
        Assert.Equal(0f, machine.rb.velocity.y);
    }
}
