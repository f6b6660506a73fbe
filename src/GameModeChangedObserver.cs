/*
 * An observer of GameModeType values sent out by the dispatcher passed in.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class GameModeChangedObserver : Observer<GameModeType>
{
    public GameModeChangedObserver(GameModeCommandDispatcher dispatcher) : base(dispatcher)
    {
    }
}
