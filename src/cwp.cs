using Svelto.Context;
using Svelto.ECS;

internal sealed class cwp : IEngine, IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
    readonly gqa _boolObserver;

    public cwp(gqa boolObserver)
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
