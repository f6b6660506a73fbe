using Simulation.Hardware;
using Simulation.Hardware.Machine;
using Simulation.Hardware.Movement;
using Simulation.Hardware.Movement.Aerofoil;
using Simulation.Hardware.Movement.Movement;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class AerofoilEngineTests
{
    sealed class Plane : IMachineAerofoilComponent, IToggleState, IRigidBodyComponent, OwnerComponent, ICameraDirectionComponent, ICameraAngleComponent, IWorldSpaceInputComponent, IAerofoilSettingsComponent
    {
        public bool updateRequired { get; set; }
        public float initialMass { get; set; } = 400f;
        public int numAerofoils { get; set; }
        public float liftCapacityRatio { get; set; }
        public float lateralCapacityRatio { get; set; }
        public float barrelCapacityRatio { get; set; }
        public float stopperCapacityRatio { get; set; }
        public float bankCapacityRatio { get; set; }
        public float rudderCapacityRatio { get; set; }
        public float avgBarrelSpeed { get; set; }
        public float barrelOffset { get; set; }
        public float avgBankSpeed { get; set; }
        public float avgThrust { get; set; }
        public float avgRudderSpeed { get; set; }
        public float avgVtolVelocity { get; set; }
        public float avgElevationSpeed { get; set; }
        public float elevationOffset { get; set; }
        public Vector3 lateralForceOffset { get; set; }
        public float[] aDragParams { get; set; }
        public Vector3 aerofoilInput { get; set; }
        public bool IsEnabled() { return false; }
        public void SetEnabled(bool enabled) { }
        public Rigidbody rb { get; set; }
        public Transform T { get { return rb.transform; } }
        public Vector3 forwardDirection { get; set; }
        public Vector3 rightDirection { get; set; }
        public float GetCameraHorizontalAngle() { return 45f; }
        public Vector3 GetWorldSpace() { return Vector3.zero; }
        public bool input;
        public bool IsInputEnabled() { return input; }
        public bool CanDoControlledAerobatics() { return false; }
        public bool ShouldApplyPitch() { return true; }
    }

    sealed class Foil : IPartStateComponent, IStatsSource, IPartRigidbodyComponent, IAerofoilComponent, ICarryMassComponent, IItemDescriptorComponent, MachineMassData
    {
        public bool enabled { get { return !disabled; } }
        public bool disabled { get { return isPartDisabled.value; } }
        public DispatchOnChange<bool> isPartEnabled { get; } = new DispatchOnChange<bool>();
        public DispatchOnChange<bool> isPartDisabled { get; }
        public DispatchOnSet<bool> statsUpdated { get; } = new DispatchOnSet<bool>();
        public int GetMachineId() { return 1; }
        public bool GetDrawGravityGizmo() { return true; }
        public Transform forceT { get; set; }
        public float bankSpeedLight { get; } = 1f;
        public float bankSpeedHeavy { get; } = 3f;
        public float elevationSpeedLight { get; } = 1f;
        public float elevationSpeedHeavy { get; } = 3f;
        public float barrelSpeedLight { get; } = 1f;
        public float barrelSpeedHeavy { get; } = 3f;
        public float rudderSpeedLight { get; } = 1f;
        public float rudderSpeedHeavy { get; } = 3f;
        public float thrustLight { get; } = 1f;
        public float thrustHeavy { get; } = 3f;
        public float vtolVelocityLight { get; } = 1f;
        public float vtolVelocityHeavy { get; } = 3f;
        public float maxCarryMass { get; set; } = 50f;
        public ItemDescriptor itemDescriptor { get; } = new NonActivatableItemDescriptor(ItemCategory.Wing, ItemSize.T0);
        public float lightMachineMass { get; set; } = 200f;
        public float heavyMachineMass { get; set; } = 600f;

        public Foil(int id) { isPartDisabled = new DispatchOnChange<bool>(id); }
    }

    static Foil AddFoil(BattleRoot battle, int id, Vector3 position, Vector3 euler)
    {
        Transform t = new GameObject().transform;
        t.position = position;
        t.rotation = Quaternion.Euler(euler);
        Foil foil = new Foil(id) { forceT = t };
        battle.Build(id, 1, BattleRoot.Views(typeof(AerofoilView), typeof(MachineItemView)), foil);
        return foil;
    }

    static Plane AddPlane(BattleRoot battle)
    {
        Plane plane = new Plane { rb = new GameObject().AddComponent<Rigidbody>() };
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(AerofoilStateView)), plane);
        return plane;
    }

    [Fact]
    public void SortsFoilsIntoRolesAndTurnsTheirMassAndSpeedsIntoMachineRatiosAndAverages()
    {
        using BattleRoot battle = new BattleRoot(BattleRoot.Container().Inject(new AerofoilEngine()));
        Plane plane = AddPlane(battle);
        AddFoil(battle, 2, new Vector3(-2f, 0f, 1f), new Vector3(0f, 0f, 90f));
        AddFoil(battle, 3, new Vector3(2f, 0f, 1f), new Vector3(0f, 0f, 90f));
        AddFoil(battle, 4, new Vector3(0f, 0f, -3f), new Vector3(0f, -90f, 0f));
        BattleRoot.Run(2);

        float foilMass = 50f * 14.81f / Physics.gravity.magnitude;
        float ratio = 2f * foilMass / 400f;
        Assert.Equal(3, plane.numAerofoils);
        Assert.Equal(ratio, plane.liftCapacityRatio, 4);
        Assert.Equal(foilMass / 400f, plane.stopperCapacityRatio, 4);
        Assert.Equal(0f, plane.rudderCapacityRatio);
        Assert.Equal(2f * ratio, plane.avgBankSpeed, 4);
        Assert.Equal(2f, plane.avgThrust, 4);
        Assert.Equal(2f, plane.barrelOffset, 4);
        Assert.Equal(new Vector3(0f, 0f, 1f), plane.lateralForceOffset);
        Assert.Equal(new[] { 0.05f, ratio * 5f, 0f, ratio * 5f }, plane.aDragParams);
        Assert.False(plane.updateRequired);
    }

    [Fact]
    public void LeavesDisabledFoilsOutAndTurnsCameraAngleAndClimbIntoInput()
    {
        using BattleRoot battle = new BattleRoot(BattleRoot.Container().Inject(new AerofoilEngine()));
        Plane plane = AddPlane(battle);
        Foil left = AddFoil(battle, 2, new Vector3(-2f, 0f, 1f), new Vector3(0f, 0f, 90f));
        AddFoil(battle, 3, new Vector3(2f, 0f, -1f), new Vector3(0f, 0f, 90f));
        BattleRoot.Run(2);
        Assert.Equal(Vector3.zero, plane.lateralForceOffset);

        left.isPartDisabled.value = true;
        plane.input = true;
        plane.forwardDirection = new Vector3(0f, 1f, 1f).normalized;
        plane.rb.velocity = new Vector3(0f, 0f, 0.5f);
        BattleRoot.Run(1);
        Assert.Equal(1, plane.numAerofoils);
        Assert.Equal(new Vector3(2f, 0f, -1f), plane.lateralForceOffset);
        Assert.Equal(-0.5f, plane.aerofoilInput.x, 4);
        Assert.Equal(0.5f * Mathf.Sqrt(0.5f) * 1.35f + 0.15f, plane.aerofoilInput.y, 4);
    }
}
