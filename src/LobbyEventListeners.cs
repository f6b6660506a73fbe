/// <summary>
/// Lobby queue events, each a listener type that the lobby event bus dispatches by.
/// </summary>
internal interface JoinedEvent : IEventListenerWithData<LobbyError>
{
}

internal interface AbandonEvent : IEventListenerWithData<LobbyError>
{
}

internal interface KickEvent : IEventListenerWithData<LobbyError>
{
}

internal interface HostFoundEvent : IEventListenerWithTwoData<LobbyServiceLayer.Host, NetworkConfig>
{
}

internal interface SearchStartedEvent : IBasicEventListener
{
}

internal interface SearchStoppedEvent : IBasicEventListener
{
}

internal interface UnavailableEvent : IBasicEventListener
{
}

internal interface StatusEvent : IEventListenerWithData<ClientStore>
{
}
