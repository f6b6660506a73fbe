/// <summary>
/// Keeps the cua instance passed to its constructor in a readonly field.
/// </summary>
internal sealed class buy
{
    readonly cua _cueSource;

    public buy(cua cueSource)
    {
        _cueSource = cueSource;
    }
}
