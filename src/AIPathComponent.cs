/// <summary>
/// The path an AI machine follows.
/// </summary>
internal sealed class AIPathComponent
{
}
