/// <summary>
/// Kinds of goods in the item shop, from cubes to emotigrams.
/// </summary>
public enum ItemShopCategory
{
    Cube,
    GarageBaySkin,
    Bundle,
    DeathEffect,
    SpawnEffect,
    Emotigram
}
