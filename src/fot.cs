/// <summary>
/// Keeps the bcj instance passed to its constructor, and bcj itself has no members.
/// </summary>
internal sealed class fot
{
    readonly bcj _aimState;

    public fot(bcj aimState)
    {
        _aimState = aimState;
    }
}
