/// <summary>
/// Keeps the amj instance given to its constructor in a readonly field.
/// </summary>
internal sealed class ezn
{
    readonly amj _targetState;

    public ezn(amj targetState)
    {
        _targetState = targetState;
    }
}
