/// <summary>
/// A request answered from the client cache unless it is marked to go to the server.
/// </summary>
internal interface ICacheableRequest
{
    void MarkCached();
}
