/// <summary>
/// The view of the clan invites section.
/// </summary>
internal sealed class ClanInvitesView : ClanSectionViewBase
{
}
