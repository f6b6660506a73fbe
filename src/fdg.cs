/*
 * A Svelto engine that holds a signal engine hub, and both its framework initialization and
 * destruction callbacks have empty bodies.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class fdg : IEngine, IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
    readonly SignalEngineHub _signalHub;

    public fdg(SignalEngineHub signalHub)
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
