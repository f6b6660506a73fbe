// Stand-in for the Svelto framework (Svelto.Context): the framework lifecycle notifier contract. Written from the calls in src/.
namespace Svelto.Context
{
    public interface IContextNotifer
    {
        void AddFrameworkInitializationListener(IWaitForFrameworkInitialization obj);
        void AddFrameworkDestructionListener(IWaitForFrameworkDestruction obj);
        void NotifyFrameworkInitialized();
        void NotifyFrameworkDeinitialized();
    }
}
