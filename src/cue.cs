internal sealed class cue
{
    readonly dao _hitSource;

    public cue(dao hitSource)
    {
        _hitSource = hitSource;
    }
}
