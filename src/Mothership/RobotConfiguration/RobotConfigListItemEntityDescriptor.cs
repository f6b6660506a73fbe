using Svelto.ECS;

namespace Mothership.RobotConfiguration
{
	/// <summary>
	/// Builds the entity of a robot configuration list item.
	/// </summary>
	internal sealed class RobotConfigListItemEntityDescriptor : GenericEntityDescriptor<RobotConfigListItemEntityView>
	{
	}
}
