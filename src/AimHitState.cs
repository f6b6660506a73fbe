/// <summary>
/// What the aim is on: nothing, or steady hardware (a hit).
/// </summary>
internal enum AimHitState
{
	None,
	SteadyHardware
}
