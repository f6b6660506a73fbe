using UnityEngine;

namespace Mothership.RobotConfiguration
{
	/// <summary>
	/// The robot configuration display, identified by the entity id of its root object.
	/// </summary>
	internal sealed class RobotConfigurationDisplayImplementor : MonoBehaviour
	{
		internal int entityID { get; private set; }

		internal void Initialize(int id)
		{
			entityID = id;
		}
	}
}
