/// <summary>
/// A request to show, hide or toggle a piece of GUI.
/// </summary>
public enum GuiInputType
{
    Show,
    Hide,
    Toggle,
}
