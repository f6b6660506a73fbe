/// <summary>
/// The settings of a component's item.
/// </summary>
internal class ItemInfo
{
}
