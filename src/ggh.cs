internal sealed class ggh
{
    readonly bpm _reloadState;

    public ggh(bpm reloadState)
    {
        _reloadState = reloadState;
    }
}
