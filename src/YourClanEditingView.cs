/// <summary>
/// The view of the clan editing section.
/// </summary>
internal sealed class YourClanEditingView : ClanSectionViewBase
{
}
