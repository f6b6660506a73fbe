using Svelto.Observer.IntraNamespace;

internal sealed class xo : Observer<fng>
{
    public xo(EventObservable observable) : base(observable)
    {
    }
}
