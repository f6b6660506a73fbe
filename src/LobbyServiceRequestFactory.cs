/// <summary>
/// The lobby's request factory: the game's request mapping.
/// </summary>
internal sealed class LobbyServiceRequestFactory : ServiceRequestFactoryImpl, LobbyApi
{
}
