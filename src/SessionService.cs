/// <summary>
/// An empty sealed class with no members; it holds no state.
/// </summary>
internal sealed class SessionService
{
}
