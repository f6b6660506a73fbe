/// <summary>
/// Each call builds a fresh ServiceEventBus, and every bus built shares the one bindings source
/// given at construction.
/// </summary>
internal sealed class ServiceEventBusFactory : IEventBusFactory
{
    readonly ContextBindingsSource _bindingsSource;

    public ServiceEventBusFactory(ContextBindingsSource bindingsSource)
    {
        _bindingsSource = bindingsSource;
    }

    public IEventBus BuildEventBus()
    {
        return new ServiceEventBus(_bindingsSource);
    }
}
