using UnityEngine;

/// <summary>
/// A machine's motion frame: the position and direction vectors of its body, the transform its
/// weapons aim from (muzzle) and the one they aim at (target).
/// </summary>
internal sealed class MotionState
{
	public Vector3 position;
	public Vector3 direction;
	public Transform muzzleTransform;
	public Transform targetTransform;
}
