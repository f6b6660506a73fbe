/// <summary>
/// A sealed class with an empty body: no fields or methods.
/// </summary>
internal sealed class MonoBehaviourPool
{
}
