using Simulation.Hardware;
using UnityEngine;

namespace Simulation.BattleArena.Equalizer
{
	/// <summary>
	/// The equalizer crystal: its ids, team, visual team, body, root and machine map.
	/// </summary>
	internal sealed class EqualizerImplementor : MonoBehaviour, IOwnerTeamIdComponent, IVisualTeamComponent, IRigidBodyComponent
	{
		public int machineId;
		public int playerId;
		public GameObject root;
		public MachineMap machineMap;

		public int ownerTeamId { get; set; }

		public TeamColor visualTeam { get; set; }

		public Rigidbody rb { get; set; }
	}
}
