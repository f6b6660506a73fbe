using UnityEngine;

/// <summary>
/// A weapon's barrel: the rigidbody, the object it hangs from, its direction and position.
/// </summary>
internal sealed class WeaponBarrelComponent
{
	public readonly Rigidbody rigidbody;
	public readonly GameObject parent;
	public readonly Vector3 direction;
	public readonly Vector3 position;

	public WeaponBarrelComponent(Rigidbody rigidbody, GameObject parent, Vector3 direction, Vector3 position)
	{
		this.rigidbody = rigidbody;
		this.parent = parent;
		this.direction = direction;
		this.position = position;
	}
}
