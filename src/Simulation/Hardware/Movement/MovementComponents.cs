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
		int GetOwnerMachineId();
		bool ShouldDrawGravityGizmo();
	}

	/// <summary>
	/// Whether a machine's movement stats are worked out again each pass.
	/// </summary>
	internal interface IMachineUpdateComponent
	{
		bool ShouldRecalculateStatsEachPass();
	}
}
