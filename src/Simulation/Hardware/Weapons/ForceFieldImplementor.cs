using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.ECS.Legacy;
using UnityEngine;

namespace Simulation.Hardware.Weapons
{
	/// <summary>
	/// On a force field's object: where it stands and faces, whether it is local, the colliders
	/// entering and leaving it (told with the field's entity id, its object's instance id), the
	/// event sent when one has left, and the target it holds with that target's colliders.
	/// </summary>
	internal sealed class ForceFieldImplementor : MonoBehaviour, OwnerComponent, IDirectionProvider, IIsLocalComponent, TargetNotifierSource, IExitDispatcherComponent, IForceFieldTargetComponent
	{
		[SerializeField] bool _isLocal;

		DispatchOnSet<Collider> _onEnter;
		DispatchOnSet<Collider> _onExit;
		Dispatcher<IExitDispatcherComponent, int> _exitDispatcher;
		readonly FasterList<Collider> _colliders = new FasterList<Collider>();
		bool _hasTarget;
		int _targetId;
		int _targetTeam;
		TargetType _targetType;
		Transform _targetTransform;
		Vector3 _hitPoint;

		void Awake()
		{
			_onEnter = new DispatchOnSet<Collider>(gameObject.GetInstanceID());
			_onExit = new DispatchOnSet<Collider>(gameObject.GetInstanceID());
			_exitDispatcher = new Dispatcher<IExitDispatcherComponent, int>(this);
		}

		public Transform T
		{
			get { return transform; }
		}

		public Vector3 GetDirection()
		{
			return transform.forward;
		}

		public Vector3 GetPosition()
		{
			return transform.position;
		}

		public bool isLocal
		{
			get { return _isLocal; }
		}

		public DispatchOnSet<Collider> GetOnEnter()
		{
			return _onEnter;
		}

		public DispatchOnSet<Collider> GetOnExit()
		{
			return _onExit;
		}

		public Dispatcher<IExitDispatcherComponent, int> ExitDispatcher()
		{
			return _exitDispatcher;
		}

		public bool HasTarget()
		{
			return _hasTarget;
		}

		public void SetHasTarget(bool hasTarget)
		{
			_hasTarget = hasTarget;
		}

		public int GetTargetId()
		{
			return _targetId;
		}

		public void SetTargetId(int targetId)
		{
			_targetId = targetId;
		}

		public void SetTargetTeam(int targetTeam)
		{
			_targetTeam = targetTeam;
		}

		public void SetTargetType(TargetType targetType)
		{
			_targetType = targetType;
		}

		public void SetTargetTransform(Transform targetTransform)
		{
			_targetTransform = targetTransform;
		}

		public void SetHitPoint(Vector3 hitPoint)
		{
			_hitPoint = hitPoint;
		}

		public FasterList<Collider> Colliders()
		{
			return _colliders;
		}
	}
}
