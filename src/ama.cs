/// <summary>
/// A sealed class with no members, so its instances hold no state.
/// </summary>
internal sealed class ama
{
}
