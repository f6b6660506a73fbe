/*
 * An engine that keeps the aim state, shared lock state and feed observer it is constructed with,
 * and does nothing when the framework is destroyed.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class AimEngine : IEngine, IWaitForFrameworkDestruction
{
    readonly bcj _aimState;
    readonly SharedLockState _lockState;
    readonly FeedSourceObserver _feedObserver;

    public AimEngine(bcj aimState, SharedLockState lockState, FeedSourceObserver feedObserver)
    {
        _aimState = aimState;
        _lockState = lockState;
        _feedObserver = feedObserver;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
