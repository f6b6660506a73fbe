using Svelto.Observer.IntraNamespace;

internal sealed class fia : Observer<GameModeType>
{
    public fia(GameModeCommandDispatcher dispatcher) : base(dispatcher)
    {
    }
}
