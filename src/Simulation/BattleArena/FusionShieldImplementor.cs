using UnityEngine;

namespace Simulation.BattleArena
{
	/// <summary>
	/// A team base's fusion shield: its team and its colliders.
	/// </summary>
	internal sealed class FusionShieldImplementor : MonoBehaviour, IOwnerTeamIdComponent
	{
		public int ownerTeamId { get; set; }

		/// <summary>
		/// Turns on every collider of the shield, its children's included.
		/// </summary>
		public void InitializeColliders()
		{
			Collider[] colliders = GetComponentsInChildren<Collider>(true);
			for (int i = 0; i < colliders.Length; i++)
				colliders[i].enabled = true;
		}
	}
}
