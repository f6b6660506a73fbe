/*
 * Takes part in framework destruction through OnFrameworkDestroyed and holds no state.
 */
using Svelto.Context;

internal sealed class abe : IWaitForFrameworkDestruction
{
    public void OnFrameworkDestroyed()
    {
    }
}
