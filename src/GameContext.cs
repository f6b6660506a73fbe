/// <summary>
/// The context object of the game's scene: the engine creates it and the framework's context builds
/// GameInstaller, the composition root, from it.
/// </summary>
internal sealed class GameContext : UnityContext<GameInstaller>
{
}
