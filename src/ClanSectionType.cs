/// <summary>
/// The sections of the clan screen.
/// </summary>
internal enum ClanSectionType
{
	ClanInvites
}
