using UnityEngine;

namespace Simulation.Hardware
{
	/// <summary>
	/// On a machine's root object: who owns the machine, its team, its body, its transform and
	/// whether it can be seen. The machine's id is the id the root builds its entity under, the
	/// object's instance id.
	/// </summary>
	internal sealed class MachineImplementor : MonoBehaviour, IMachineOwnerComponent, IOwnerTeamIdComponent, IRigidBodyComponent, IMachineVisibilityComponent, OwnerComponent
	{
		/// <summary>Set in the inspector: the local player's machine.</summary>
		public bool localPlayer;
		/// <summary>Set in the inspector: a machine the AI drives.</summary>
		public bool aiControlled;
		/// <summary>Set in the inspector: whether the machine can be seen.</summary>
		public bool visible = true;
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

		public bool isVisible
		{
			get { return visible; }
		}

		public Transform T
		{
			get { return transform; }
		}
	}
}
