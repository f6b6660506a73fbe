namespace Mothership.RobotConfiguration
{
	/// <summary>
	/// The robot configuration's cosmetic categories.
	/// </summary>
	internal sealed class RobotConfigCosmeticCategories
	{
		/// <summary>
		/// One cosmetic the player can choose: its name and the list it belongs to.
		/// </summary>
		internal sealed class RobotConfigCategory
		{
			public readonly string ayfl;
			public readonly ListGroupSelection ayfp;

			public RobotConfigCategory(string name, ListGroupSelection group)
			{
				ayfl = name;
				ayfp = group;
			}
		}
	}
}
