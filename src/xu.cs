internal sealed class xu
{
    readonly gh _viewHelper;

    public xu(gh viewHelper)
    {
        _viewHelper = viewHelper;
    }
}
