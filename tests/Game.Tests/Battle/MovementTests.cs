using System.Reflection;
using EventSystem.DataStructures;
using Simulation.BattleArena;
using Simulation.GraphicsSettings.Entities;
using Simulation.GraphicsSettings.Implementors;
using Simulation.Hardware;
using Simulation.Hardware.Movement;
using Simulation.Hardware.Movement.Hovers;
using Svelto.ECS;
using UnityEngine;
using Xunit;

public class MovementTests
{
    sealed class HoverMachineDescriptor : GenericEntityDescriptor<HoverEntityView2> { }

    // The machine's own parts in the scene: owner, body, functionals, stun, update flag.
    sealed class Hull : MonoBehaviour, IMachineOwnerComponent, IMachineUpdateComponent, IRigidBodyComponent, IMachineFunctionalsComponent, IMachineStunComponent
    {
        public bool ownedByMe { get { return true; } }
        public bool ownedByAi { get { return false; } }
        public int ownerMachineId { get { return 0; } }
        public int ownerTeamId { get { return 0; } }
        public Rigidbody rb { get { return GetComponent<Rigidbody>(); } }
        public bool functionalsEnabled { get { return true; } }
        public bool stunned { get { return false; } }
        public bool __nd0bb88e2ee581c7d74443b4f() { return false; }
    }

    [Fact]
    public void TheHoverStatsOfTheEnabledPartsAndTheMachinesInputDriveItsHovers()
    {
        GameObject machine = null;
        using BattleScene scene = new BattleScene(context => machine = BattleScene.Add(context, "machine",
            typeof(GenericEntityDescriptorHolder<HoverMachineDescriptor>), typeof(Rigidbody), typeof(HoverSettings), typeof(ControlVectors), typeof(Hull)));
        int machineId = machine.GetInstanceID();
        VehicleMovementParameters parameters = machine.AddComponent<VehicleMovementParameters>();
        parameters.lateralDampingLight = 2f;
        parameters.maxHoverHeightLight = 3f;
        HoverPart part = new HoverPart(5, machineId) { maxCarryMass = 300f, lightMachineMass = 1000f, heavyMachineMass = 1400f, forcePointTransform = machine.transform };
        scene.Build<IEntityFactory>().BuildEntityInGroup(5, machineId, BattleRoot.Views(typeof(HoverInfoEntityView), typeof(MachineItemView)), part, parameters);
        ControlVectors input = machine.GetComponent<ControlVectors>();
        input.GetDefinition().forwardAxis = 1f;
        Rigidbody body = machine.GetComponent<Rigidbody>();
        body.velocity = new Vector3(0f, 0f, 2f);
        BattleScene.Run(3);

        HoverSettings settings = machine.GetComponent<HoverSettings>();
        Assert.Equal(1, settings.GetHoverCount());
        Assert.Equal(2f, settings.GetBrakeStrength());
        Assert.Equal(3f * 14.81f / Physics.gravity.magnitude, settings.GetHoverHeight(), 4);
        // Held forwards: no brake on the forwards speed.
        Assert.Equal(2f, body.velocity.z);

        input.GetDefinition().forwardAxis = 0f;
        BattleScene.Run(1);
        // Released: braked with the parts' lateral damping, 2 * 2 * 2 for a 0.02 s step.
        Assert.Equal(2f - 8f * 0.02f, body.velocity.z, 4);
    }

    sealed class VotingScreenDescriptor : GenericEntityDescriptor<gfg> { }

    sealed class VotingScreen : MonoBehaviour, IVotingAfterBattleMainWindowComponent, IVotingAfterBattleRefreshComponent
    {
        public DispatchOnChange<bool> confirmButtonPressed { get; } = new DispatchOnChange<bool>();
        public DispatchOnChange<bool> active { get; } = new DispatchOnChange<bool>();
        public DispatchOnSet<bool> victory { get; } = new DispatchOnSet<bool>();
        public DispatchOnSet<int> numWidgetShowAnimationsEnded { get; } = new DispatchOnSet<int>();
        public int numPlayersOnPedestal { set { } }
        public void Refresh() { }
    }

    static void Set(object o, string field, object value)
    {
        o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
    }

    [Fact]
    public void SpottersTakeTheSpotRangeOfTheMapsVisibilityOnceItIsSet()
    {
        GameObject map = null, spotter = null;
        using BattleScene scene = new BattleScene(context =>
        {
            map = BattleScene.Add(context, "map", typeof(MapSettingsEntityDescriptorHolder), typeof(MapSettingsImplementor));
            spotter = BattleScene.Add(context, "spotter", typeof(GenericEntityDescriptorHolder<SpotterDescriptor>), typeof(SpotterStructureImplementor));
            BattleScene.Add(context, "voting", typeof(GenericEntityDescriptorHolder<VotingScreenDescriptor>), typeof(VotingScreen));
            BattleScene.Add(context, "music", typeof(MusicManagerView));
            FogGraphicsSettings fog = new FogGraphicsSettings();
            Set(fog, "_goodVisibility", new FogVisibilitySettings());
            Set(map.GetComponent<MapSettingsImplementor>(), "_fogGraphicsSettings", fog);
        });
        SpotterStructureImplementor spot = spotter.GetComponent<SpotterStructureImplementor>();
        Assert.Equal(0f, spot.spotRange);

        // The voting screen after the battle sets the map's visibility.
        scene.root.navigationService.ShowScreen(GuiScreens.VotingAfterBattleScreen);
        BattleScene.Run(2);
        Assert.Equal(216f, spot.spotRange);
    }
}
