/*
 * Gives the aerofoil entity view an aerofoil part's inspector values through IAerofoilComponent.
 * Each value has a getter and no setter, so nothing can change it through this class once the part
 * is loaded. The force point is the object's own Transform, not a stored position.
 */
using UnityEngine;

namespace Simulation.Hardware.Movement.Aerofoil
{
	/// <summary>
	/// On an aerofoil part's object: its force acts at the part, facing as the part faces; its
	/// speeds for a light and for a heavy machine are set on the part.
	/// </summary>
	internal sealed class AerofoilImplementor : MonoBehaviour, IAerofoilComponent
	{
		/// <summary>
		/// Each Light/Heavy pair below is set in the inspector and is only read back by the
		/// matching property.
		/// </summary>
		[SerializeField] float _bankSpeedLight;
		[SerializeField] float _bankSpeedHeavy;
		[SerializeField] float _elevationSpeedLight;
		[SerializeField] float _elevationSpeedHeavy;
		[SerializeField] float _barrelSpeedLight;
		[SerializeField] float _barrelSpeedHeavy;
		[SerializeField] float _rudderSpeedLight;
		[SerializeField] float _rudderSpeedHeavy;
		[SerializeField] float _thrustLight;
		[SerializeField] float _thrustHeavy;
		[SerializeField] float _vtolVelocityLight;
		[SerializeField] float _vtolVelocityHeavy;

		/// <summary>
		/// Moving or rotating the part's object moves the point and direction of its force with it,
		/// because this is the object's live Transform.
		/// </summary>
		public Transform forceT
		{
			get { return transform; }
		}

		public float bankSpeedLight
		{
			get { return _bankSpeedLight; }
		}

		public float bankSpeedHeavy
		{
			get { return _bankSpeedHeavy; }
		}

		public float elevationSpeedLight
		{
			get { return _elevationSpeedLight; }
		}

		public float elevationSpeedHeavy
		{
			get { return _elevationSpeedHeavy; }
		}

		public float barrelSpeedLight
		{
			get { return _barrelSpeedLight; }
		}

		public float barrelSpeedHeavy
		{
			get { return _barrelSpeedHeavy; }
		}

		public float rudderSpeedLight
		{
			get { return _rudderSpeedLight; }
		}

		public float rudderSpeedHeavy
		{
			get { return _rudderSpeedHeavy; }
		}

		public float thrustLight
		{
			get { return _thrustLight; }
		}

		public float thrustHeavy
		{
			get { return _thrustHeavy; }
		}

		public float vtolVelocityLight
		{
			get { return _vtolVelocityLight; }
		}

		public float vtolVelocityHeavy
		{
			get { return _vtolVelocityHeavy; }
		}
	}
}
