/// <summary>
/// The game's configuration, as a screen receives it.
/// </summary>
internal sealed class GameConfig
{
}
