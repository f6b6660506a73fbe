/*
 * A Svelto engine that keeps the hit observer passed to its constructor.
 */
using Svelto.ECS;

internal sealed class fmh : IEngine
{
    readonly HitObserver _hitObserver;

    public fmh(HitObserver hitObserver)
    {
        _hitObserver = hitObserver;
    }
}
