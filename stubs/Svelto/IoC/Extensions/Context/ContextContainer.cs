// Stand-in for the Svelto framework (Svelto.IoC.Extensions.Context): a container tied to the context's lifecycle notifier. Written from the calls in src/.
using Svelto.Context;

namespace Svelto.IoC.Extensions.Context
{
    /// <summary>
    /// An IoCContainer whose self-built objects (singles and their constructor arguments) that wait for
    /// the framework's initialization or destruction are registered with the context notifier.
    /// </summary>
    public class ContextContainer : IoCContainer
    {
        readonly IContextNotifer _contextNotifier;

        public ContextContainer(IContextNotifer contextNotifier)
        {
            _contextNotifier = contextNotifier;
        }

        protected override void OnInstanceGenerated(object instance)
        {
            if (_contextNotifier == null) return;

            var initializable = instance as IWaitForFrameworkInitialization;
            if (initializable != null)
                _contextNotifier.AddFrameworkInitializationListener(initializable);

            var destructible = instance as IWaitForFrameworkDestruction;
            if (destructible != null)
                _contextNotifier.AddFrameworkDestructionListener(destructible);
        }
    }
}
