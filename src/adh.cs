/*
 * An engine that keeps a constructor-supplied HitObserver in a readonly field, the same shape as
 * acd.
 */
using Svelto.ECS;

internal sealed class adh : IEngine
{
    readonly HitObserver _hitObserver;

    public adh(HitObserver hitObserver)
    {
        _hitObserver = hitObserver;
    }
}
