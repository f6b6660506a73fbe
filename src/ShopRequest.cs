/// <summary>
/// Declares no members of its own; it only takes on the ShopService and IFriendInviteHandler
/// contracts.
/// </summary>
internal sealed class ShopRequest : ShopService, IFriendInviteHandler
{
}
