/// <summary>
/// Keeps the aaf instance given to its constructor in a readonly field.
/// </summary>
internal sealed class fib
{
    readonly aaf _statSource;

    public fib(aaf statSource)
    {
        _statSource = statSource;
    }
}
