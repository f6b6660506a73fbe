using Simulation.Hardware.Machine;
using Simulation.Hardware.Movement.Movement;
using Svelto.ECS;

namespace Simulation.Hardware.Movement.Aerofoil
{
	/// <summary>
	/// A machine with aerofoils: its aerofoil totals, its body and the input the aerofoils take.
	/// </summary>
	internal sealed class AerofoilStateView : EntityView
	{
		public IMachineAerofoilComponent machineAerofoilComponent;
		public IToggleState groupedByComponent;
		public IRigidBodyComponent rigidbodyComponent;
		public OwnerComponent transformComponent;
		public ICameraDirectionComponent camDirComponent;
		public ICameraAngleComponent camAngComponent;
		public IWorldSpaceInputComponent worldSpaceComponent;
		public IAerofoilSettingsComponent aerofoilSettings;
	}
}
