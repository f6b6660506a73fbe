using Svelto.Observer.IntraNamespace;

internal sealed class bvv : Observer<ColliderBuffer2>
{
    public bvv(HealthObservable observable) : base(observable)
    {
    }
}
