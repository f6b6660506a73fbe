/// <summary>
/// Base of the service requests that run a command locally instead of reaching a server.
/// </summary>
internal abstract class ServiceCommandBase
{
}
