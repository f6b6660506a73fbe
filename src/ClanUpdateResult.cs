/// <summary>
/// The answer of a clan refetch: the clan, its items and the value sent with them.
/// </summary>
internal sealed class ClanUpdateResult
{
    public readonly ClanInfo clanInfo;
    public readonly ItemDefinition[] items;
    public readonly float value;

    public ClanUpdateResult(ClanInfo clanInfo, ItemDefinition[] items, float value)
    {
        this.clanInfo = clanInfo;
        this.items = items;
        this.value = value;
    }
}
