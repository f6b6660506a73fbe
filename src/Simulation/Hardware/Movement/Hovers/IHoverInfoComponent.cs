using UnityEngine;

namespace Simulation.Hardware.Movement.Hovers
{
	/// <summary>
	/// The state of one hover of a machine: where its force is applied, its height in the machine,
	/// the ground below it and its position in the last physics tick.
	/// </summary>
	internal interface IHoverInfoComponent
	{
		Transform forcePointTransform { get; }
		float initialYPos { get; }
		float distanceToGround { get; set; }
		RaycastHit raycastHit { get; set; }
		float validGroundScalar { get; set; }
		Vector3 lastPos { get; set; }
		int resetLastPosUpdates { get; set; }
	}
}
