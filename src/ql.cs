/*
 * A Svelto engine that keeps the hit observer passed to its constructor.
 */
using Svelto.ECS;

internal sealed class ql : IEngine
{
    readonly HitObserver _hitObserver;

    public ql(HitObserver hitObserver)
    {
        _hitObserver = hitObserver;
    }
}
