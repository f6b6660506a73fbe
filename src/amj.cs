/// <summary>
/// An empty sealed class; ajf keeps an instance of it as its target state.
/// </summary>
internal sealed class amj
{
}
