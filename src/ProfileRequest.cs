/// <summary>
/// Declares itself a ProfileService and IFriendInviteHandler, adding no members of its own.
/// </summary>
internal sealed class ProfileRequest : ProfileService, IFriendInviteHandler
{
}
