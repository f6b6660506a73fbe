using Simulation.Hardware.Movement.Aerofoil;
using Simulation.SinglePlayerModes;
using Svelto.ECS;

/// <summary>
/// A player's machine, as its prefab carries it into the scene: the views of the movement, health,
/// spotting, targeting, team, capture and instrument engines, all under the machine's id.
/// </summary>
internal sealed class PlayerMachineEntityDescriptor : EntityDescriptor
{
    static readonly IEntityViewBuilder[] _entityViewBuilders =
    {
        new EntityViewBuilder<HoverEntityView2>(),
        new EntityViewBuilder<AerofoilStateView>(),
        new EntityViewBuilder<MachineOwnerView>(),
        new EntityViewBuilder<MachineView3>(),
        new EntityViewBuilder<CoolantView>(),
        new EntityViewBuilder<MachineStateView>(),
        new EntityViewBuilder<MachineView2>(),
        new EntityViewBuilder<TargetEntityView3>(),
        new EntityViewBuilder<TeamOwnershipView>(),
        new EntityViewBuilder<TeamView2>(),
        new EntityViewBuilder<ItemView>(),
        new EntityViewBuilder<MachineEntityView2>(),
        new EntityViewBuilder<PositionEntityView>(),
        new EntityViewBuilder<CapturePointView>(),
        new EntityViewBuilder<SpeedometerEntityView>(),
        new EntityViewBuilder<AltimeterView>(),
        new EntityViewBuilder<FuelView>()
    };

    public PlayerMachineEntityDescriptor() : base(_entityViewBuilders)
    {
    }
}
