using UnityEngine;

namespace Simulation.Hardware.Movement.Hovers
{
	/// <summary>
	/// On a hover part's object: its force acts at the part, from the height it has in its machine
	/// when it starts; the ground below it and its last position are kept as the hover engine finds
	/// them.
	/// </summary>
	internal sealed class HoverImplementor : MonoBehaviour, IHoverInfoComponent
	{
		float _initialYPos;

		void Start()
		{
			Transform machine = gameObject.GetComponentInParent<MachineImplementor>().transform;
			_initialYPos = machine.InverseTransformPoint(transform.position).y;
		}

		public Transform forcePointTransform
		{
			get { return transform; }
		}

		public float initialYPos
		{
			get { return _initialYPos; }
		}

		public float distanceToGround { get; set; }
		public RaycastHit raycastHit { get; set; }
		public float validGroundScalar { get; set; }
		public Vector3 lastPos { get; set; }
		public int resetLastPosUpdates { get; set; }
	}
}
