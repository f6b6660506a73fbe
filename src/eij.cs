/*
 * A Svelto engine whose framework-initialization handler does nothing when it is called.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class eij : IEngine, IWaitForFrameworkInitialization
{
    public void OnFrameworkInitialized()
    {
    }
}
