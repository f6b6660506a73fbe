/*
 * Read-only shield colliders: an enter-range collider, a capsule collider, a sphere collider array
 * and a MeshCollider. It also has a writable machine block collider flag.
 */
using UnityEngine;

interface IShieldColliders
{

	ShieldCollider enterRangeShieldCollider
    {
		get;
	}

	ShieldCollider shieldCapsuleCollider
    {
		get;
	}

	ShieldCollider[] shieldSphereColliders
    {
		get;
	}

	MeshCollider shieldMeshCollider
    {
		get;
	}

	bool machineBlockColliderEnabled
    {
		get; set;
	}
}
