using UnityEngine;

namespace Mothership.RobotConfiguration
{
	/// <summary>
	/// The robot configuration lists: one item template per list and the parent of the items.
	/// </summary>
	internal interface IRobotConfigListDisplayComponent
	{
		GameObject mothershipBaylistItemTemplateGO { get; }
		GameObject spawnEffectslistItemTemplateGO { get; }
		GameObject deathEffectslistItemTemplateGO { get; }
		Transform listParentTransform { get; }
	}
}
