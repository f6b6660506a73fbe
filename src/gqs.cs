internal sealed class gqs
{
    readonly fx _syncSource;

    public gqs(fx syncSource)
    {
        _syncSource = syncSource;
    }
}
