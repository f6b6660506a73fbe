/// <summary>
/// The data an arena menu is opened with.
/// </summary>
internal sealed class WidgetData
{
}
