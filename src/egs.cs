/*
 * A Svelto engine whose framework-initialization callback has an empty body.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class egs : IEngine, IWaitForFrameworkInitialization
{
    public void OnFrameworkInitialized()
    {
    }
}
