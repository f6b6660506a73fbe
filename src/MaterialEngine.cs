/*
 * An ECS engine whose framework-initialized callback has an empty body.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class MaterialEngine : IEngine, IWaitForFrameworkInitialization
{
    public void OnFrameworkInitialized()
    {
    }
}
