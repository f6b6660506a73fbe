using UnityEngine;

/// <summary>
/// The rigidbody a weapon moves with.
/// </summary>
internal sealed class WeaponPhysicsComponent
{
	public readonly Rigidbody rigidbody;

	public WeaponPhysicsComponent(Rigidbody rigidbody)
	{
		this.rigidbody = rigidbody;
	}
}
