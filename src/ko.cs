/// <summary>
/// Keeps the screen context passed to its constructor in a readonly field.
/// </summary>
internal sealed class ko
{
    readonly ScreenContext _screenContext;

    public ko(ScreenContext screenContext)
    {
        _screenContext = screenContext;
    }
}
