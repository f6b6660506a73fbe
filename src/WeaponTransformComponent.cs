using UnityEngine;

/// <summary>
/// Where a weapon sits: its rigidbody, direction, position and pivot.
/// </summary>
internal sealed class WeaponTransformComponent
{
	public readonly Rigidbody rigidbody;
	public readonly Vector3 direction;
	public readonly Vector3 position;
	public readonly Transform pivot;

	public WeaponTransformComponent(Rigidbody rigidbody, Vector3 direction, Vector3 position, Transform pivot)
	{
		this.rigidbody = rigidbody;
		this.direction = direction;
		this.position = position;
		this.pivot = pivot;
	}
}
