/// <summary>
/// Value type grouping an item name with unsigned count and cost fields.
/// </summary>
internal struct ItemRecord2
{
  internal string ItemName;
  internal uint ItemCount;
  internal uint ItemCost;
}
