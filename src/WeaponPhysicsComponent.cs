using Simulation.Hardware;
using UnityEngine;

/// <summary>
/// The rigidbody a weapon moves with: its machine's body.
/// </summary>
internal sealed class WeaponPhysicsComponent : IRigidBodyComponent
{
	public WeaponPhysicsComponent(Rigidbody rigidbody)
	{
		rb = rigidbody;
	}

	public Rigidbody rb { get; }
}
