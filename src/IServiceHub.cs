using Svelto.ServiceLayer;

/// <summary>
/// The service hub: makes the service requests of the game's own services.
/// </summary>
internal interface IServiceHub : IServiceRequestFactory
{
}
