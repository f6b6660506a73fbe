/// <summary>
/// The process-wide game timer the client cache holds.
/// </summary>
internal sealed class GameTimer
{
}
