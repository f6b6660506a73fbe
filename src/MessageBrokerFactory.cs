using System;

/// <summary>
/// Makes event buses. A factory that is also an IEventBusProvider hands out the provider's buses;
/// each call makes a new one.
/// </summary>
internal abstract class MessageBrokerFactory
{
    public IEventBus Create()
    {
        return NewEventBus();
    }

    public IEventBus CreateEventBus()
    {
        return NewEventBus();
    }

    public IEventBus BuildEventBus()
    {
        return NewEventBus();
    }

    IEventBus NewEventBus()
    {
        IEventBusProvider provider = this as IEventBusProvider;

        if (provider == null)
            throw new InvalidOperationException(GetType().Name + " provides no event bus");

        return provider.GetEventBus();
    }
}
