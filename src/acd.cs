/*
 * An engine that keeps the HitObserver it was constructed with in a readonly field.
 */
using Svelto.ECS;

internal sealed class acd : IEngine
{
    readonly HitObserver _hitObserver;

    public acd(HitObserver hitObserver)
    {
        _hitObserver = hitObserver;
    }
}
