using Svelto.Observer.IntraNamespace;

internal sealed class gqa : Observer<bool>
{
    public gqa(BoolObservable observable) : base(observable)
    {
    }
}
