/// <summary>
/// Both an InventoryService and an IFriendInviteHandler, declaring no members of its own.
/// </summary>
internal sealed class InventoryRequest : InventoryService, IFriendInviteHandler
{
}
