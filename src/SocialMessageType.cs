/// <summary>
/// The messages the social screens pass between their sections.
/// </summary>
internal enum SocialMessageType
{
    NewClanAvatarSelected,
    ClanJoined,
    DataNeedsRefreshing,
    SingleTabOnTopBackClicked,
    AllInvitationsDealtWith
}
