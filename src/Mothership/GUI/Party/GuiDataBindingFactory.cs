using Svelto.IoC;

namespace Mothership.GUI.Party
{
    /// <summary>
    /// Makes the bindings of list rows, injecting them from the screen's container.
    /// </summary>
    internal sealed class GuiDataBindingFactory
    {
        readonly IContainer _container;

        public GuiDataBindingFactory(IContainer container)
        {
            _container = container;
        }
    }
}
