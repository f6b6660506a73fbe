/// <summary>
/// How often an item shop entry recurs: daily or weekly.
/// </summary>
public enum ItemShopRecurrence
{
    Daily,
    Weekly
}
