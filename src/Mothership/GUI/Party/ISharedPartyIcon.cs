namespace Mothership.GUI.Party
{
	/// <summary>
	/// A party icon shared between the party views.
	/// </summary>
	internal interface ISharedPartyIcon
	{
	}
}
