/// <summary>
/// A screen's widget, bound to the screen's presenter.
/// </summary>
internal interface IWidget
{
}
