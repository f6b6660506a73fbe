using Simulation.Hardware.Movement;
using Svelto.ECS;

/// <summary>
/// A machine part's item, with the movement and mass limits taken from the item's stats.
/// </summary>
internal sealed class MachineItemView : EntityView
{
	public IItemDescriptorComponent lyc;
	public MovementData lyd;
	public ICarryMassComponent lye;
	public MachineMassData lyf;

	public IItemDescriptorComponent itemDescriptorComponent;
	public MachineMassData wingsGroupStructComponent;
}
