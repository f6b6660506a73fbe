using Svelto.ECS;

namespace Simulation.Hardware.Movement.Hovers
{
	/// <summary>
	/// A hover part of a machine, built in the group of the machine's id: the hover and its item.
	/// </summary>
	internal sealed class HoverPartEntityDescriptor : GenericEntityDescriptor<HoverInfoEntityView, MachineItemView>
	{
	}
}
