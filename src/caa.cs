using Svelto.Context;

internal sealed class caa : IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
    public void OnFrameworkInitialized()
    {
    }

    public void OnFrameworkDestroyed()
    {
    }
}
