/*
 * Listens for framework initialization and destruction, and does nothing on either.
 */
using Svelto.Context;

internal sealed class InstallerFrameworkLifecycleListener : IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
    public void OnFrameworkInitialized()
    {
    }

    public void OnFrameworkDestroyed()
    {
    }
}
