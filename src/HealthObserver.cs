/*
 * Observes the ColliderBuffer2 values of the HealthObservable passed at construction.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class HealthObserver : Observer<ColliderBuffer2>
{
    public HealthObserver(HealthObservable observable) : base(observable)
    {
    }
}
