/// <summary>
/// A sealed class with no members and no state.
/// </summary>
internal sealed class apj
{
}
