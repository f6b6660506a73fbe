/// <summary>
/// Holds the ViewHelper passed to its constructor and does nothing else.
/// </summary>
internal sealed class ViewHelperObserver
{
    readonly ViewHelper _viewHelper;

    public ViewHelperObserver(ViewHelper viewHelper)
    {
        _viewHelper = viewHelper;
    }
}
