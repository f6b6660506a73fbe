/// <summary>
/// The state of a garage prop; the game names only Idle.
/// </summary>
internal enum PropActivatorState
{
	Idle
}
