using UnityEngine;

namespace Simulation.Hardware.Movement
{
	/// <summary>
	/// The movement values of one part, each given for a light and for a heavy machine; the hover
	/// engine sums them over a machine's parts and blends them by the machine's mass.
	/// </summary>
	internal sealed class VehicleMovementParameters : MonoBehaviour
	{
		public float heightChangeSpeedLight;
		public float heightChangeSpeedHeavy;
		public float maxHoverHeightLight;
		public float maxHoverHeightHeavy;
		public float accelerationLight;
		public float accelerationHeavy;
		public float turnTorqueLight;
		public float turnTorqueHeavy;
		public float maxAngularVelocityLight;
		public float maxAngularVelocityHeavy;
		public float lateralDampingLight;
		public float lateralDampingHeavy;
	}
}
