/*
 * A Svelto engine that keeps a bool observer, and both its framework initialization and
 * destruction callbacks have empty bodies.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class eyt : IEngine, IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
    readonly BoolObserver _boolObserver;

    public eyt(BoolObserver boolObserver)
    {
        _boolObserver = boolObserver;
    }

    public void OnFrameworkInitialized()
    {
    }

    public void OnFrameworkDestroyed()
    {
    }
}
