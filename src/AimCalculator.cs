/// <summary>
/// Computes where a machine aims from its motion state and weapon raycast.
/// </summary>
internal sealed class AimCalculator
{
	public readonly MotionState motion;
	public readonly WeaponRaycast raycast;

	public AimCalculator(MotionState motion, WeaponRaycast raycast)
	{
		this.motion = motion;
		this.raycast = raycast;
	}
}
