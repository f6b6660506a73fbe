/// <summary>
/// Which field a text search matches: all, player or name.
/// </summary>
public enum TextSearchField
{
    ALL,
    PLAYER,
    NAME
}
