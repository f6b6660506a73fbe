/*
 * A Svelto engine whose framework-destruction callback has an empty body.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class dpk : IEngine, IWaitForFrameworkDestruction
{
    public void OnFrameworkDestroyed()
    {
    }
}
