/*
 * Holds a weapon's aiming data on its object: the turning parts and their rest rotations set in
 * the inspector, turn rates and lock timings set at runtime, its muzzles, the current aim state,
 * and its part state. Awake builds two dispatchers keyed by the object's instance id and ties them
 * together, so setting either one sets the other to its opposite. The enabled flag seen through
 * IPartStateComponent reads the first dispatcher, and disabled reads the second. Everything else
 * is plain storage that other code reads and writes.
 */
using Simulation.Hardware.Movement;
using Svelto.ECS;
using UnityEngine;

namespace Simulation.Hardware.Weapons
{
	/// <summary>
	/// On a weapon's object: the parts it turns and where they rest, its turn rates and lock
	/// timings, its muzzles, what it aims at, and whether it is enabled. The weapon is built under
	/// its object's instance id, which its dispatchers send.
	/// </summary>
	internal sealed class WeaponAimImplementor : MonoBehaviour, IWeaponPivotComponent, IWeaponRestRotationComponent, IRotationState, ILockSettings,
		IWeaponMuzzlesComponent, ITargetingContext, IPartStateComponent
	{
		[SerializeField] Transform _weaponBurningSpin;
		[SerializeField] Transform _weaponPrimaryPitch;
		[SerializeField] Transform _weaponSecondaryPitch;
		/// <summary>
		/// The rest rotations stay identity unless the inspector sets them.
		/// </summary>
		[SerializeField] Quaternion _initialHorizRot = Quaternion.identity;
		[SerializeField] Quaternion _initialVertRot = Quaternion.identity;
		[SerializeField] Transform[] _muzzles;
		[SerializeField] float _lockOnConeDot;
		[SerializeField] bool _isLooseLock;
		[SerializeField] bool _notifyTargetOfLock;

		/// <summary>
		/// The aim state is not serialized. It stays empty until the setters below fill it, and
		/// then keeps the last value set.
		/// </summary>
		Vector3 _aimPoint;
		Ray _aimRay;
		Camera _aimCamera;
		Transform _aimTransform;

		public DispatchOnChange<bool> isPartEnabled { get; private set; }
		public DispatchOnChange<bool> isPartDisabled { get; private set; }

		void Awake()
		{
			int id = gameObject.GetInstanceID();
			// The initial true is assigned before any listener is attached, so it is not passed on
			// to isPartDisabled.
			isPartEnabled = new DispatchOnChange<bool>(id) { value = true };
			isPartDisabled = new DispatchOnChange<bool>(id);
			// One state, told by both: setting either sets the other to its opposite.
			isPartEnabled.NotifyOnValueSet((sender, partEnabled) => isPartDisabled.value = !partEnabled);
			isPartDisabled.NotifyOnValueSet((sender, partDisabled) => isPartEnabled.value = !partDisabled);
		}

		/// <summary>
		/// This is implemented explicitly so it does not hide the enabled flag that every
		/// MonoBehaviour already has; callers reach it only through IPartStateComponent.
		/// </summary>
		bool IPartStateComponent.enabled
		{
			get { return isPartEnabled.value; }
		}

		public bool disabled
		{
			get { return isPartDisabled.value; }
		}

		public Transform weaponBurningSpin
		{
			get { return _weaponBurningSpin; }
		}

		public Transform weaponPrimaryPitch
		{
			get { return _weaponPrimaryPitch; }
		}

		public Transform weaponSecondaryPitch
		{
			get { return _weaponSecondaryPitch; }
		}

		public Quaternion initialHorizRot
		{
			get { return _initialHorizRot; }
		}

		public Quaternion initialVertRot
		{
			get { return _initialVertRot; }
		}

		/// <summary>
		/// Unity does not serialize these auto-properties, so these rates and lock timings start at
		/// zero until something sets them at runtime.
		/// </summary>
		public Vector3 angularVelocity { get; set; }
		public float maxRotationAccelerationRad { get; set; }
		public float maxRotationSpeedRad { get; set; }
		public float initialRotationSpeedRad { get; set; }

		public float lockTime { get; set; }
		public float fullLockReleaseTime { get; set; }
		public float changeLockTime { get; set; }

		public float lockOnConeDot
		{
			get { return _lockOnConeDot; }
		}

		public bool isLooseLock
		{
			get { return _isLooseLock; }
		}

		public bool notifyTargetOfLock
		{
			get { return _notifyTargetOfLock; }
		}

		/// <summary>
		/// Returns the serialized array itself, so a caller's changes alter this weapon's muzzles.
		/// </summary>
		public Transform[] GetMuzzles()
		{
			return _muzzles;
		}

		public Vector3 GetAimPoint()
		{
			return _aimPoint;
		}

		public void SetAimPoint(Vector3 aimPoint)
		{
			_aimPoint = aimPoint;
		}

		public Ray GetAimRay()
		{
			return _aimRay;
		}

		public void SetAimRay(Ray aimRay)
		{
			_aimRay = aimRay;
		}

		public Camera GetAimCamera()
		{
			return _aimCamera;
		}

		public void SetAimCamera(Camera aimCamera)
		{
			_aimCamera = aimCamera;
		}

		public Transform GetAimTransform()
		{
			return _aimTransform;
		}

		public void SetAimTransform(Transform aimTransform)
		{
			_aimTransform = aimTransform;
		}
	}
}
