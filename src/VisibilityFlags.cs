/// <summary>
/// Six show/hide switches for parts of a display, all true by default. The six-argument constructor
/// sets every switch explicitly, in header, icon, progress, badge, timer, footer order.
/// </summary>
internal sealed class VisibilityFlags
{
    public VisibilityFlags()
    {
    }

    public VisibilityFlags(bool header, bool icon, bool progress, bool badge, bool timer, bool footer)
    {
        ShowHeader = header;
        ShowIcon = icon;
        ShowProgress = progress;
        ShowBadge = badge;
        ShowTimer = timer;
        ShowFooter = footer;
    }

    public bool ShowHeader = true;

    public bool ShowIcon = true;

    public bool ShowProgress = true;

    public bool ShowBadge = true;

    public bool ShowTimer = true;

    public bool ShowFooter = true;
}
