using System;
using Svelto.ECS;
using Svelto.ECS.Legacy;
using Svelto.Observer;
using UnityEngine;

namespace Simulation.Hardware
{
	/// <summary>
	/// On a machine's root object, beside MachineImplementor: the source its transform follows and
	/// the observers of its moves, whether it is the local player's, the camera's and HUD's target,
	/// its speedometer's readings and its altimeter's state and height. The dispatchers tell their
	/// listeners the machine object's instance id, the id its entity is built under.
	/// </summary>
	internal sealed class MachineInstrumentsImplementor : MonoBehaviour, PositionSource, IPositionObserverComponent,
		ILocalPlayerComponent, IAltitudeComponent, ICameraTargetComponent, IHudTargetComponent, SensorBase, IDispatcherBundle
	{
		/// <summary>Set in the inspector: the transform whose position the machine is moved to.</summary>
		[SerializeField] Transform _positionSource;

		Dispatcher<PositionSource, PositionChangedArgs> _positionChanged;
		readonly Observable<int> _positionObserver = new Observable<int>();
		readonly Observable<int> _rotationObserver = new Observable<int>();
		readonly Observable<int> _stateObserver = new Observable<int>();
		DispatchOnSet<int> _cameraTargetId;
		DispatchOnSet<int> _hudTargetId;

		DispatchOnSet<bool> _moving;
		DispatchOnSet<float> _speed;
		float _sampleTime;
		DateTime _timestamp;
		Vector3 _lastPosition;
		float _sampleInterval;
		float[] _samples;
		int _sampleIndex;

		DispatchOnSet<bool> _altimeterActive;
		DispatchOnSet<float> _altitude;
		int _altimeterFrames;
		int _altimeterInterval;

		void Awake()
		{
			int id = gameObject.GetInstanceID();
			_positionChanged = new Dispatcher<PositionSource, PositionChangedArgs>(this);
			_cameraTargetId = new DispatchOnSet<int>(id);
			_hudTargetId = new DispatchOnSet<int>(id);
			_moving = new DispatchOnSet<bool>(id);
			_speed = new DispatchOnSet<float>(id);
			_altimeterActive = new DispatchOnSet<bool>(id);
			_altitude = new DispatchOnSet<float>(id);
		}

		public Vector3 GetPosition()
		{
			return _positionSource.position;
		}

		public Dispatcher<PositionSource, PositionChangedArgs> GetPositionChanged()
		{
			return _positionChanged;
		}

		public Observable<int> GetPositionObserver()
		{
			return _positionObserver;
		}

		public Observable<int> GetRotationObserver()
		{
			return _rotationObserver;
		}

		public Observable<int> GetStateObserver()
		{
			return _stateObserver;
		}

		/// <summary>
		/// The machine's owner says it: the MachineImplementor on the same object.
		/// </summary>
		public bool IsLocalPlayer()
		{
			return GetComponent<IMachineOwnerComponent>().ownedByMe;
		}

		/// <summary>
		/// The height the altimeter last measured.
		/// </summary>
		public float GetAltitude()
		{
			return _altitude.value;
		}

		DispatchOnSet<int> ICameraTargetComponent.GetTargetId()
		{
			return _cameraTargetId;
		}

		DispatchOnSet<int> IHudTargetComponent.GetTargetId()
		{
			return _hudTargetId;
		}

		public DispatchOnSet<bool> GetMovingDispatcher()
		{
			return _moving;
		}

		public float GetSpeed()
		{
			return _sampleTime;
		}

		public void SetSpeed(float speed)
		{
			_sampleTime = speed;
		}

		public DateTime GetTimestamp()
		{
			return _timestamp;
		}

		public void SetTimestamp(DateTime timestamp)
		{
			_timestamp = timestamp;
		}

		public Vector3 GetVelocity()
		{
			return _lastPosition;
		}

		public void SetVelocity(Vector3 velocity)
		{
			_lastPosition = velocity;
		}

		public float GetDrag()
		{
			return _sampleInterval;
		}

		public void SetDrag(float drag)
		{
			_sampleInterval = drag;
		}

		public float[] GetWheelSpeeds()
		{
			return _samples;
		}

		public void SetWheelSpeeds(float[] wheelSpeeds)
		{
			_samples = wheelSpeeds;
		}

		public int GetGearIndex()
		{
			return _sampleIndex;
		}

		public void SetGearIndex(int gearIndex)
		{
			_sampleIndex = gearIndex;
		}

		DispatchOnSet<float> SensorBase.GetSpeedDispatcher()
		{
			return _speed;
		}

		public int GetLevel()
		{
			return _altimeterFrames;
		}

		public void SetLevel(int level)
		{
			_altimeterFrames = level;
		}

		public DispatchOnSet<bool> GetActiveDispatcher()
		{
			return _altimeterActive;
		}

		public int GetIndex()
		{
			return _altimeterInterval;
		}

		public void SetIndex(int index)
		{
			_altimeterInterval = index;
		}

		DispatchOnSet<float> IDispatcherBundle.GetSpeedDispatcher()
		{
			return _altitude;
		}
	}
}
