using UnityEngine;

namespace Simulation.Hardware.Machine
{
	/// <summary>
	/// A machine's aerofoil totals: the capacity ratios and averaged speeds worked out from its
	/// aerofoils, the drag parameters and the current aerofoil input.
	/// </summary>
	internal interface IMachineAerofoilComponent
	{
		bool updateRequired { get; set; }
		float initialMass { get; }
		int numAerofoils { get; set; }

		float liftCapacityRatio { get; set; }
		float lateralCapacityRatio { get; set; }
		float barrelCapacityRatio { get; set; }
		float stopperCapacityRatio { get; set; }
		float bankCapacityRatio { get; set; }
		float rudderCapacityRatio { get; set; }

		float avgBarrelSpeed { get; set; }
		float barrelOffset { get; set; }
		float avgBankSpeed { get; set; }
		float avgThrust { get; set; }
		float avgRudderSpeed { get; set; }
		float avgVtolVelocity { get; set; }
		float avgElevationSpeed { get; set; }
		float elevationOffset { get; set; }
		Vector3 lateralForceOffset { get; set; }

		float[] aDragParams { get; set; }
		Vector3 aerofoilInput { get; set; }
	}
}
