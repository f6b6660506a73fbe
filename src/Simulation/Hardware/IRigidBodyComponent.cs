using UnityEngine;

namespace Simulation.Hardware
{
	/// <summary>
	/// The rigid body of a machine.
	/// </summary>
	internal interface IRigidBodyComponent
	{
		Rigidbody rb { get; }
	}
}
