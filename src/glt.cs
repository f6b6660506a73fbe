/*
 * A Svelto engine that stores the hit observer supplied to its constructor.
 */
using Svelto.ECS;

internal sealed class glt : IEngine
{
    readonly HitObserver _hitObserver;

    public glt(HitObserver hitObserver)
    {
        _hitObserver = hitObserver;
    }
}
