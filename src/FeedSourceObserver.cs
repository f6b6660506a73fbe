/// <summary>
/// Holds the aww feed source passed to its constructor.
/// </summary>
internal sealed class FeedSourceObserver
{
    readonly aww _feedSource;

    public FeedSourceObserver(aww feedSource)
    {
        _feedSource = feedSource;
    }
}
