using Svelto.Observer.IntraNamespace;

internal sealed class abz : Observer<float>
{
    public abz(FloatObservable observable) : base(observable)
    {
    }
}
