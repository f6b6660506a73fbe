/*
 * Physics query holding a list of hit colliders; SetContacts stores the caller's list reference
 * and GetContacts returns that same list.
 */
using Svelto.DataStructures;
using UnityEngine;

internal sealed class ColliderBuffer : PhysicsQueryBase
{
	private FasterList<Collider> hitColliders;

	public FasterList<Collider> GetContacts()
	{
		return hitColliders;
	}

	public void SetContacts(FasterList<Collider> colliders)
	{
		hitColliders = colliders;
	}
}
