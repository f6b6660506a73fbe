internal sealed class rh
{
    readonly aww _feedSource;

    public rh(aww feedSource)
    {
        _feedSource = feedSource;
    }
}
