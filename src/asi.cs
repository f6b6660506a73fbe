/*
 * An engine that keeps the IPlayerDirectory it was built with in a readonly field.
 */
using Svelto.ECS;

internal sealed class asi : IEngine
{
    readonly IPlayerDirectory _playerDirectory;

    public asi(IPlayerDirectory playerDirectory)
    {
        _playerDirectory = playerDirectory;
    }
}
