/*
 * An engine whose callback on framework destruction does nothing.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class GunEngine : IEngine, IWaitForFrameworkDestruction
{
    public void OnFrameworkDestroyed()
    {
    }
}
