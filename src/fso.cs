/*
 * A Svelto engine that holds a gjd instance, and both its framework initialization and destruction
 * callbacks have empty bodies.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class fso : IEngine, IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
    readonly gjd _backupObserver;

    public fso(gjd backupObserver)
    {
        _backupObserver = backupObserver;
    }

    public void OnFrameworkInitialized()
    {
    }

    public void OnFrameworkDestroyed()
    {
    }
}
