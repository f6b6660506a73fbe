namespace Mothership.RobotConfiguration
{
	/// <summary>
	/// The robot configuration's cosmetic categories.
	/// </summary>
	internal sealed class fvh
	{
		/// <summary>
		/// One cosmetic the player can choose: its name and the list it belongs to.
		/// </summary>
		internal sealed class fvj
		{
			public readonly string ayfl;
			public readonly ListGroupSelection ayfp;

			public fvj(string name, ListGroupSelection group)
			{
				ayfl = name;
				ayfp = group;
			}
		}
	}
}
