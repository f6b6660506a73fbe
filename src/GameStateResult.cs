/// <summary>
/// How the match ended for the local player; None while it has not ended.
/// </summary>
internal enum GameStateResult
{
	None,
	Quit = 4
}
