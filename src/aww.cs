/// <summary>
/// A sealed class that declares nothing and carries no state.
/// </summary>
internal sealed class aww
{
}
