/// <summary>
/// Base of the plain holders of what a request, screen or item depends on.
/// </summary>
internal abstract class DependencyHolder
{
}
