/// <summary>
/// Keeps the bzn instance given to its constructor, and bzn itself has no members.
/// </summary>
internal sealed class gjd
{
    readonly bzn _backSource;

    public gjd(bzn backSource)
    {
        _backSource = backSource;
    }
}
