internal sealed class ViewFactory : MessageBrokerFactory, IEventBusProvider
{
    private readonly ContextSource _contextSource;

    public ViewFactory(ContextSource contextSource)
    {
        _contextSource = contextSource;
    }

    /// <summary>
    /// Each call returns a new event bus over the context's handlers instead of a shared bus.
    /// </summary>
    public IEventBus GetEventBus()
    {
        return new ServiceEventBus(_contextSource);
    }
}
