using Simulation.Hardware.Movement;
using Simulation.Hardware.Movement.Hovers;
using Svelto.ECS;

/// <summary>
/// One hover part: its machine, its enabled state, its stats and movement values.
/// </summary>
internal sealed class HoverInfoEntityView : EntityView
{
	public IPartMachineComponent machineComponent;
	public IPartStateComponent partStateComponent;
	public IStatsSource statsComponent;
	public ICarryMassComponent carryMassComponent;
	public VehicleMovementParameters movementParameters;

	public IPartStateComponent entityFlags;
	public IHoverInfoComponent hoverInfo;
}
