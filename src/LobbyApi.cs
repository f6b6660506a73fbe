using Svelto.ServiceLayer;

/// <summary>
/// The factory of the lobby's requests.
/// </summary>
internal interface LobbyApi : IServiceRequestFactory
{
}
