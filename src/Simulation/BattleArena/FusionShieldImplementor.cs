using UnityEngine;

namespace Simulation.BattleArena
{
	/// <summary>
	/// A team base's fusion shield: its team, its colliders and whether it is powered and shown so.
	/// </summary>
	internal sealed class FusionShieldImplementor : MonoBehaviour, IOwnerTeamIdComponent, ShieldPowerState
	{
		public int ownerTeamId { get; set; }
		public bool powerState { get; set; }
		public bool visualState { get; set; }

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
