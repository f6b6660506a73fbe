using Svelto.ECS;

namespace Mothership.RobotConfiguration
{
	/// <summary>
	/// The entity of one robot configuration list item.
	/// </summary>
	internal sealed class RobotConfigListItemEntityView : EntityView
	{
		public RobotConfigListItemDisplayImplementor listItem;
	}
}
