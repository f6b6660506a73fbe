/// <summary>
/// Base of the requests that answer locally, without sending anything.
/// </summary>
internal abstract class ServiceRequestBase
{
}
