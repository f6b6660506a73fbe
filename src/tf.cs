using Svelto.Observer.IntraNamespace;

internal sealed class tf : Observer<int>
{
    public tf(CommandDispatcher observable) : base(observable)
    {
    }
}
