using Svelto.Context;
using Svelto.ECS;

internal sealed class fdg : IEngine, IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
    readonly dbp _signalHub;

    public fdg(dbp signalHub)
    {
        _signalHub = signalHub;
    }

    public void OnFrameworkInitialized()
    {
    }

    public void OnFrameworkDestroyed()
    {
    }
}
