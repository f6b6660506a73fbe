/// <summary>
/// The player owning a machine, and whether it is the local player.
/// </summary>
internal interface ISpotOwnerComponent
{
    int ownerId { get; }
    bool ownedByMe { get; }
}
