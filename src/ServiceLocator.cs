/// <summary>
/// Where a screen finds its services.
/// </summary>
internal sealed class ServiceLocator
{
}
