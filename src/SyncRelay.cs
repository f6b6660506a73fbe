/// <summary>
/// Keeps the sync source handed to its constructor and exposes nothing else.
/// </summary>
internal sealed class SyncRelay
{
    readonly fx _syncSource;

    public SyncRelay(fx syncSource)
    {
        _syncSource = syncSource;
    }
}
