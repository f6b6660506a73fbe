/// <summary>
/// A map offered for a custom game: its name and the text shown for it.
/// </summary>
internal sealed class bmz
{
    public readonly string mapName;
    public readonly string displayName;

    public bmz(string mapName, string displayName)
    {
        this.mapName = mapName;
        this.displayName = displayName;
    }
}
