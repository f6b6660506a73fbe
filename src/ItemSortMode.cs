/// <summary>
/// Orders for sorting item lists, such as by CPU or most bought.
/// </summary>
public enum ItemSortMode
{
    SUGGESTED,
    COMBAT_RATING,
    COSMETIC_RATING,
    ADDED,
    CPU,
    MOST_BOUGHT
}
