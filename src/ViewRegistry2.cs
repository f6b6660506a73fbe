/// <summary>
/// The registry of a screen's views, as the screen receives it.
/// </summary>
internal sealed class ViewRegistry2
{
}
