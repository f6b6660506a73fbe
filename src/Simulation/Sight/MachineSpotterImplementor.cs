using UnityEngine;

namespace Simulation.Sight
{
	/// <summary>
	/// On a machine's camera object, beside its Camera: the machine spots from the camera's position
	/// what the camera sees. Its owner and team are the machine's, set in the inspector.
	/// </summary>
	internal sealed class MachineSpotterImplementor : MonoBehaviour, ISpotterComponent, ISpotOwnerComponent, IOwnerTeamIdComponent, UnitComponent
	{
		/// <summary>Set in the inspector: the player who owns the machine.</summary>
		[SerializeField] int _ownerId;
		/// <summary>Set in the inspector: the local player's machine.</summary>
		[SerializeField] bool _ownedByMe;
		[SerializeField] int _teamId;
		[SerializeField] float _innerSpotRange;

		ViewFrustum _view;

		void Awake()
		{
			_view = new ViewFrustum(GetComponent<Camera>());
		}

		public Vector3 spotPositionWorld
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public float spotRange { get; set; }

		public float innerSpotRange
		{
			get { return _innerSpotRange; }
		}

		public int ownerId
		{
			get { return _ownerId; }
		}

		public bool ownedByMe
		{
			get { return _ownedByMe; }
		}

		public int ownerTeamId
		{
			get { return _teamId; }
			set { _teamId = value; }
		}

		public ViewFrustum GetViewFrustum() { return _view; }
	}
}
