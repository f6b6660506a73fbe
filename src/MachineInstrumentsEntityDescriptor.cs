using Svelto.ECS;

/// <summary>
/// A machine's body as its instruments see it, all keyed by the machine's id: the capture point
/// it stands on, its speedometer, its altimeter and its taunts.
/// </summary>
internal sealed class MachineInstrumentsEntityDescriptor : EntityDescriptor
{
    static readonly IEntityViewBuilder[] _entityViewBuilders =
    {
        new EntityViewBuilder<CapturePointView>(),
        new EntityViewBuilder<SpeedometerEntityView>(),
        new EntityViewBuilder<AltimeterView>(),
        new EntityViewBuilder<FuelView>()
    };

    public MachineInstrumentsEntityDescriptor() : base(_entityViewBuilders)
    {
    }
}
