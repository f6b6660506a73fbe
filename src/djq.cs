/*
 * A Svelto engine whose framework-initialization callback has an empty body.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class djq : IEngine, IWaitForFrameworkInitialization
{
    public void OnFrameworkInitialized()
    {
    }
}
