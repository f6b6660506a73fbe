using UnityEngine;

/// <summary>
/// Where the two team bases spawn (position and rotation of each, by base index) and the base
/// setting they spawn with.
/// </summary>
internal sealed class BaseSpawnData
{
	public readonly Vector3[] positions;
	public readonly Quaternion[] rotations;
	public readonly int baseSetting;

	public BaseSpawnData(Vector3[] positions, Quaternion[] rotations, int baseSetting)
	{
		this.positions = positions;
		this.rotations = rotations;
		this.baseSetting = baseSetting;
	}
}
