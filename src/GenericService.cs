/// <summary>
/// Base of the client's service requests.
/// </summary>
internal abstract class GenericService
{
}
