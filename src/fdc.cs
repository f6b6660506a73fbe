/*
 * A Svelto engine that stores the hit observer supplied to its constructor.
 */
using Svelto.ECS;

internal sealed class fdc : IEngine
{
    readonly HitObserver _hitObserver;

    public fdc(HitObserver hitObserver)
    {
        _hitObserver = hitObserver;
    }
}
