/// <summary>
/// The service hub: the game's request factory under the hub's interface.
/// </summary>
internal sealed class GameServiceHub : ServiceRequestFactoryImpl, IServiceHub
{
}
