using Svelto.Context;
using Svelto.ECS;

internal sealed class grc : IEngine, IWaitForFrameworkDestruction
{
    public void OnFrameworkDestroyed()
    {
    }
}
