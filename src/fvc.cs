/// <summary>
/// Keeps the iv instance given to its constructor in a readonly field.
/// </summary>
internal sealed class fvc
{
    readonly iv _source;

    public fvc(iv source)
    {
        _source = source;
    }
}
