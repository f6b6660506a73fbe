/// <summary>
/// A map offered for a custom game: its name and the text shown for it.
/// </summary>
internal sealed class CustomGameMapOption
{
    public readonly string mapName;
    public readonly string displayName;

    public CustomGameMapOption(string mapName, string displayName)
    {
        this.mapName = mapName;
        this.displayName = displayName;
    }
}
