using UnityEngine;

namespace Simulation.Hardware.Movement.Aerofoil
{
	/// <summary>
	/// One aerofoil: where its force acts and its speeds for a light and for a heavy machine.
	/// </summary>
	internal interface IAerofoilComponent
	{
		Transform forceT { get; }
		float bankSpeedLight { get; }
		float bankSpeedHeavy { get; }
		float elevationSpeedLight { get; }
		float elevationSpeedHeavy { get; }
		float barrelSpeedLight { get; }
		float barrelSpeedHeavy { get; }
		float rudderSpeedLight { get; }
		float rudderSpeedHeavy { get; }
		float thrustLight { get; }
		float thrustHeavy { get; }
		float vtolVelocityLight { get; }
		float vtolVelocityHeavy { get; }
	}

	/// <summary>
	/// The machine an aerofoil was built on, and whether its gravity gizmo is drawn.
	/// </summary>
	internal interface IPartRigidbodyComponent
	{
		int GetMachineId();
		bool GetDrawGravityGizmo();
	}

	/// <summary>
	/// How a machine's aerofoils take the player's input.
	/// </summary>
	internal interface IAerofoilSettingsComponent
	{
		bool IsInputEnabled();
		bool CanDoControlledAerobatics();
		bool ShouldApplyPitch();
	}
}
