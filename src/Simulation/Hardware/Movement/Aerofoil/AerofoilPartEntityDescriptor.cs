using Svelto.ECS;

namespace Simulation.Hardware.Movement.Aerofoil
{
	/// <summary>
	/// An aerofoil part of a machine, built in the group of the machine's id: the aerofoil and its
	/// item.
	/// </summary>
	internal sealed class AerofoilPartEntityDescriptor : GenericEntityDescriptor<AerofoilView, MachineItemView>
	{
	}
}
