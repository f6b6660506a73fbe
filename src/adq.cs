/// <summary>
/// A plain sealed class that declares nothing, so it holds no state.
/// </summary>
internal sealed class adq
{
}
