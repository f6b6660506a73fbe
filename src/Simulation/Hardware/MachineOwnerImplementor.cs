using UnityEngine;

namespace Simulation.Hardware
{
	/// <summary>
	/// On a machine's root object: who owns the machine, its team and its body. The machine's id is
	/// the id the root builds its entity under, the object's instance id.
	/// </summary>
	internal sealed class MachineOwnerImplementor : MonoBehaviour, IMachineOwnerComponent, IOwnerTeamIdComponent, IRigidBodyComponent
	{
		/// <summary>Set in the inspector: the local player's machine.</summary>
		public bool localPlayer;
		/// <summary>Set in the inspector: a machine the AI drives.</summary>
		public bool aiControlled;
		[SerializeField] int _teamId;

		public bool ownedByMe
		{
			get { return localPlayer; }
		}

		public bool ownedByAi
		{
			get { return aiControlled; }
		}

		public int ownerMachineId
		{
			get { return gameObject.GetInstanceID(); }
		}

		public int ownerTeamId
		{
			get { return _teamId; }
			set { _teamId = value; }
		}

		public Rigidbody rb
		{
			get { return GetComponent<Rigidbody>(); }
		}
	}
}
