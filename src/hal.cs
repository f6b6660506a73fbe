/*
 * A Svelto engine that stores an engine context, and its framework-destruction callback has an
 * empty body.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class hal : IEngine, IWaitForFrameworkDestruction
{
    readonly EngineContext _engineContext;

    public hal(EngineContext engineContext)
    {
        _engineContext = engineContext;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
