using UnityEngine;

/// <summary>
/// Where the two team bases spawn (position and rotation of each, by base index) and the base
/// setting they spawn with.
/// </summary>
internal sealed class BaseSpawnData
{
	public readonly Vector3[] barz;
	public readonly Quaternion[] basa;
	public readonly int basb;

	public BaseSpawnData(Vector3[] positions, Quaternion[] rotations, int baseSetting)
	{
		barz = positions;
		basa = rotations;
		basb = baseSetting;
	}
}
