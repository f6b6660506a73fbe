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
			public readonly string name;
			public readonly ListGroupSelection listGroup;

			public RobotConfigCategory(string name, ListGroupSelection group)
			{
				this.name = name;
				listGroup = group;
			}
		}
	}
}
