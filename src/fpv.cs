/*
 * A Svelto engine that holds AI order callbacks, and both its framework initialization and
 * destruction callbacks have empty bodies.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class fpv : IEngine, IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
    readonly AiOrderCallbacks _aiOrderCallbacks;

    public fpv(AiOrderCallbacks aiOrderCallbacks)
    {
        _aiOrderCallbacks = aiOrderCallbacks;
    }

    public void OnFrameworkInitialized()
    {
    }

    public void OnFrameworkDestroyed()
    {
    }
}
