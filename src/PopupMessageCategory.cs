/// <summary>
/// Popup message kind: a warning or a tutorial message.
/// </summary>
public enum PopupMessageCategory
{
    Warning,
    Tutorial,
}
