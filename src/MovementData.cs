/// <summary>
/// The movement data of an item: its speed limits, the speed boost it gives, how many items of its
/// kind a machine needs, and the speed modifier that applies below that count.
/// </summary>
internal interface MovementData
{
    float horizontalMaxSpeed { get; set; }
    float verticalMaxSpeed { get; set; }
    float speedBoost { get; set; }
    int minRequiredItems { get; set; }
    float minRequiredItemsModifier { get; set; }
}
