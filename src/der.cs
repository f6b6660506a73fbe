using Svelto.Observer.IntraNamespace;

internal sealed class der : Observer<os>
{
    public der(btl observable) : base(observable)
    {
    }
}
