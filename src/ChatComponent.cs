/// <summary>
/// One line of the chat window: its text and the colour it is shown in (null for the default).
/// Subclasses say how the line behaves.
/// </summary>
internal abstract class ChatComponent
{
    readonly string _text;
    readonly string _colour;

    protected ChatComponent(string text, string colour)
    {
        _text = text;
        _colour = colour;
    }

    public virtual bool DisplayColor()
    {
        return _colour != null;
    }

    public virtual bool IsDisabled()
    {
        return false;
    }

    public virtual bool IsPlayerMessage()
    {
        return false;
    }

    public virtual bool IsPinned()
    {
        return false;
    }

    protected string GetText()
    {
        return _text;
    }
}
