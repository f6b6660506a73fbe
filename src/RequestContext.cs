/// <summary>
/// Dependency holder exposing one IFloatListProvider through its public context field.
/// </summary>
internal sealed class RequestContext : DependencyHolder
{
 public IFloatListProvider context;
}
