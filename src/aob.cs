/*
 * An engine type whose only member is the framework-destruction handler.
 */
using Svelto.Context;
using Svelto.ECS;

internal sealed class aob : IEngine, IWaitForFrameworkDestruction
{
    public void OnFrameworkDestroyed()
    {
    }
}
