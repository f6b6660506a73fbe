using Svelto.Context;
using Svelto.ECS;
using Svelto.ServiceLayer;

internal sealed class bps : IEngine, IWaitForFrameworkDestruction
{
    readonly IServiceRequestFactory _serviceRequestFactory;
    readonly IPauseGate _pauseGate;

    public bps(IServiceRequestFactory serviceRequestFactory, IPauseGate pauseGate)
    {
        _serviceRequestFactory = serviceRequestFactory;
        _pauseGate = pauseGate;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
