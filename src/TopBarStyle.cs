/// <summary>
/// Top bar display styles, including keeping the previous style.
/// </summary>
public enum TopBarStyle
{
    Default,
    OffScreen,
    FullScreenInterface,
    TimerHidden,
    BuildMode,
    SameAsPrevious
}
