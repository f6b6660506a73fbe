/// <summary>
/// Whether a garage prop is idle, activating or active.
/// </summary>
internal enum PropActivatorState
{
	Idle,
	Activating,
	Active
}
