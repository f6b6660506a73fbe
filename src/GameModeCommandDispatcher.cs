/// <summary>
/// Tells listeners which game mode the custom game is set to.
/// </summary>
internal sealed class GameModeCommandDispatcher : Svelto.Observer.Observable<GameModeType>
{
}
