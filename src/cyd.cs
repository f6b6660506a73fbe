using Svelto.Observer.IntraNamespace;

internal sealed class cyd : Observer<aie>
{
    public cyd(ayw observable) : base(observable)
    {
    }
}
