/// <summary>
/// A service interface that declares no members of its own.
/// </summary>
internal interface IGameModeService
{
}
