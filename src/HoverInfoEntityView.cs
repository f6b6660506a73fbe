using Simulation.Hardware.Movement;
using Simulation.Hardware.Movement.Hovers;
using Svelto.ECS;

/// <summary>
/// One hover part: its machine, its enabled state, its stats and movement values.
/// </summary>
internal sealed class HoverInfoEntityView : EntityView
{
	public IPartMachineComponent bdfs;
	public IPartStateComponent bdfo;
	public IStatsSource bdfr;
	public ICarryMassComponent bdfm;
	public VehicleMovementParameters bdfq;

	public IPartStateComponent entityFlags;
	public IHoverInfoComponent hoverInfo;
}
