using Svelto.Context;
using Svelto.ECS;

internal sealed class yo : IEngine, IWaitForFrameworkInitialization
{
    public void OnFrameworkInitialized()
    {
    }
}
