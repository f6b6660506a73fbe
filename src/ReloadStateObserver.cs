/// <summary>
/// Keeps the given bpm value in a read-only field and exposes nothing else.
/// </summary>
internal sealed class ReloadStateObserver
{
    readonly bpm _reloadState;

    public ReloadStateObserver(bpm reloadState)
    {
        _reloadState = reloadState;
    }
}
