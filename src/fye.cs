/// <summary>
/// Keeps the bsa instance passed to its constructor in a readonly field.
/// </summary>
internal sealed class fye
{
    readonly bsa _signalSource;

    public fye(bsa signalSource)
    {
        _signalSource = signalSource;
    }
}
