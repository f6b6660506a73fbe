using Svelto.ECS.Legacy;
using UnityEngine;

namespace Simulation.Hardware.Weapons
{
	/// <summary>
	/// On a lobbed projectile's object: its flight (where and when it started, how fast, where its
	/// shooter stood, how long it may last, the world's gravity), whether it is active, locked or
	/// waiting for a resync, its splash (radius from the tuning's rear damping, extra hits, cone
	/// angle) and the dispatchers that send its entity id when it is activated and destroyed.
	/// </summary>
	internal sealed class ProjectileImplementor : MonoBehaviour, OwnerComponent, ProjectileLifecycle, Trajectory, Lifetime, IGravitySource, IWheelTuning, ISplashComponent
	{
		[SerializeField] Vector3 _startVelocity;
		[SerializeField] Vector3 _shooterPosition;
		[SerializeField] float _maxDuration;
		[SerializeField] int _additionalHits;
		[SerializeField] float _coneAngle;
		[SerializeField] float _frontStiffness;
		[SerializeField] float _rearStiffness;
		[SerializeField] float _frontDamping;
		[SerializeField] float _rearDamping;

		bool _isActive;
		bool _isLocked;
		bool _needsResync;
		Vector3 _startPosition;
		float _startTime;
		Dispatcher<ProjectileLifecycle, int> _activationDispatcher;
		Dispatcher<ProjectileLifecycle, int> _destroyedDispatcher;

		void Awake()
		{
			_activationDispatcher = new Dispatcher<ProjectileLifecycle, int>(this);
			_destroyedDispatcher = new Dispatcher<ProjectileLifecycle, int>(this);
		}

		public Transform T
		{
			get { return transform; }
		}

		public bool GetIsActive()
		{
			return _isActive;
		}

		public void SetIsActive(bool isActive)
		{
			_isActive = isActive;
		}

		public bool GetIsLocked()
		{
			return _isLocked;
		}

		public void SetIsLocked(bool isLocked)
		{
			_isLocked = isLocked;
		}

		public Dispatcher<ProjectileLifecycle, int> GetActivationDispatcher()
		{
			return _activationDispatcher;
		}

		public bool NeedsResync()
		{
			return _needsResync;
		}

		public void SetNeedsResync(bool needsResync)
		{
			_needsResync = needsResync;
		}

		public Dispatcher<ProjectileLifecycle, int> GetDestroyedDispatcher()
		{
			return _destroyedDispatcher;
		}

		public Vector3 GetStartPosition()
		{
			return _startPosition;
		}

		public void SetStartPosition(Vector3 position)
		{
			_startPosition = position;
		}

		public Vector3 GetStartVelocity()
		{
			return _startVelocity;
		}

		public Vector3 GetShooterPosition()
		{
			return _shooterPosition;
		}

		public float GetStartTime()
		{
			return _startTime;
		}

		public void SetStartTime(float time)
		{
			_startTime = time;
		}

		public float GetMaxDuration()
		{
			return _maxDuration;
		}

		public Vector3 gravity
		{
			get { return Physics.gravity; }
		}

		public float GetFrontStiffness()
		{
			return _frontStiffness;
		}

		public void SetFrontStiffness(float stiffness)
		{
			_frontStiffness = stiffness;
		}

		public float GetRearStiffness()
		{
			return _rearStiffness;
		}

		public void SetRearStiffness(float stiffness)
		{
			_rearStiffness = stiffness;
		}

		public float GetFrontDamping()
		{
			return _frontDamping;
		}

		public void SetFrontDamping(float damping)
		{
			_frontDamping = damping;
		}

		public float GetRearDamping()
		{
			return _rearDamping;
		}

		public void SetRearDamping(float damping)
		{
			_rearDamping = damping;
		}

		public int additionalHits
		{
			get { return _additionalHits; }
		}

		public float coneAngle
		{
			get { return _coneAngle; }
		}
	}
}
