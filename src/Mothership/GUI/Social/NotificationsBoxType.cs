namespace Mothership.GUI.Social
{
	/// <summary>
	/// What a notifications box lists.
	/// </summary>
	internal enum NotificationsBoxType
	{
		Friend,
		Clan
	}
}
