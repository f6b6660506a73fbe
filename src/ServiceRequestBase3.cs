/// <summary>
/// Base of the game-service requests that answer with a result; sending, parsing and failure
/// reporting are those of RequestBase.
/// </summary>
internal abstract class ServiceRequestBase3<T> : RequestBase<T>
{
    protected ServiceRequestBase3(string service, string server, int protocol) : base(service, server, protocol)
    {
    }
}
