/// <summary>
/// One item of the inventory.
/// </summary>
internal class InventoryItem
{
}
