using UnityEngine;

/// <summary>
/// Only the machine block collider flag is writable; every other member is read-only.
/// </summary>
interface IShieldColliders
{

	gee enterRangeShieldCollider
    {
		get;
	}

	gee shieldCapsuleCollider
    {
		get;
	}

	gee[] shieldSphereColliders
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
