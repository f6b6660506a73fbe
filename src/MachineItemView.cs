using Simulation.Hardware.Movement;
using Svelto.ECS;

/// <summary>
/// A machine part's item, with the movement and mass limits taken from the item's stats.
/// </summary>
internal sealed class MachineItemView : EntityView
{
	public IItemDescriptorComponent descriptorComponent;
	public MovementData movementComponent;
	public ICarryMassComponent carryMassComponent;
	public MachineMassData machineMassComponent;

	public IItemDescriptorComponent itemDescriptorComponent;
	public MachineMassData wingsGroupStructComponent;
}
