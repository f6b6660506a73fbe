using Svelto.Context;
using Svelto.ECS;

internal sealed class eyt : IEngine, IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
    readonly gqa _boolObserver;

    public eyt(gqa boolObserver)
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
