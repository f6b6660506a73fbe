// Stand-in for the Svelto framework (Svelto.Context): framework lifecycle listeners. Written from the calls in src/.
namespace Svelto.Context
{
    /// <summary>Told by the context notifier when the framework has finished initializing.</summary>
    public interface IWaitForFrameworkInitialization
    {
        void OnFrameworkInitialized();
    }

    /// <summary>Told by the context notifier when the framework is being torn down.</summary>
    public interface IWaitForFrameworkDestruction
    {
        void OnFrameworkDestroyed();
    }
}
