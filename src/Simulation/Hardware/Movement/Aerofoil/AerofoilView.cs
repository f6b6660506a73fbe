using Svelto.ECS;

namespace Simulation.Hardware.Movement.Aerofoil
{
	/// <summary>
	/// One aerofoil part of a machine.
	/// </summary>
	internal sealed class AerofoilView : EntityView
	{
		public IPartStateComponent machinePartsInfoComponent;
		public IStatsSource massComponent;
		public IPartRigidbodyComponent originalRigidbodyComponent;
		public IAerofoilComponent aerofoilComponent;
		public ICarryMassComponent liftComponent;
	}
}
