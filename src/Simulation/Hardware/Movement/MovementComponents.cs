using Svelto.ECS;

namespace Simulation.Hardware.Movement
{
	/// <summary>
	/// Whether a part is enabled, and the dispatchers that tell when that changes.
	/// </summary>
	internal interface IPartStateComponent
	{
		bool enabled { get; }
		bool disabled { get; }
		DispatchOnChange<bool> isPartEnabled { get; }
		DispatchOnChange<bool> isPartDisabled { get; }
	}

	/// <summary>
	/// The mass a part can carry.
	/// </summary>
	internal interface ICarryMassComponent
	{
		float maxCarryMass { get; set; }
	}

	/// <summary>
	/// Whether a machine's functional parts work.
	/// </summary>
	internal interface IMachineFunctionalsComponent
	{
		bool functionalsEnabled { get; }
	}

	/// <summary>
	/// Whether a machine is stunned.
	/// </summary>
	internal interface IMachineStunComponent
	{
		bool stunned { get; }
	}

	/// <summary>
	/// The machine a part belongs to, and whether the part's gravity gizmo is drawn.
	/// </summary>
	internal interface IPartMachineComponent
	{
		int __n7ab8f05a04b703f99f2fa84d();
		bool __n3714fe61b9de42585e19c93e();
	}

	/// <summary>
	/// Whether a machine's movement stats are worked out again each pass.
	/// </summary>
	internal interface IMachineUpdateComponent
	{
		bool __nd0bb88e2ee581c7d74443b4f();
	}
}
