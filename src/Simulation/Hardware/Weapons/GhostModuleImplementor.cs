using UnityEngine;

namespace Simulation.Hardware.Weapons
{
	/// <summary>
	/// On a ghost (cloaking) module's object: how long it takes to turn invisible and visible
	/// again, as the weapon stats give them.
	/// </summary>
	internal sealed class GhostModuleImplementor : MonoBehaviour, IGhostVisibilityComponent
	{
		public float toInvisibleDuration { get; set; }
		public float toVisibleDuration { get; set; }
	}
}
