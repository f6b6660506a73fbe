using Svelto.Context;
using Svelto.ECS;

internal sealed class gef : IEngine, IWaitForFrameworkDestruction
{
    readonly bcj _aimState;
    readonly yr _lockState;
    readonly rh _feedObserver;

    public gef(bcj aimState, yr lockState, rh feedObserver)
    {
        _aimState = aimState;
        _lockState = lockState;
        _feedObserver = feedObserver;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
