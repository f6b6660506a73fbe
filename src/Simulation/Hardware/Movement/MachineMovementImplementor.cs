using Simulation.Hardware.Machine;
using Simulation.Hardware.Movement.Aerofoil;
using Simulation.Hardware.Movement.Movement;
using UnityEngine;

namespace Simulation.Hardware.Movement
{
	/// <summary>
	/// On a machine's root object, beside its hover settings: whether its functional parts work, its
	/// stun, how its movement stats and aerofoils are worked out, the camera and input its aerofoils
	/// take, and the aerofoil totals the aerofoil engine works out for it.
	/// </summary>
	internal sealed class MachineMovementImplementor : MonoBehaviour, IMachineFunctionalsComponent, IMachineStunComponent, IMachineUpdateComponent,
		IMachineAerofoilComponent, IToggleState, ICameraDirectionComponent, ICameraAngleComponent, IWorldSpaceInputComponent, IAerofoilSettingsComponent
	{
		[SerializeField] bool _functionalsEnabled = true;
		[SerializeField] bool _stunned;
		[SerializeField] bool _recalculateStatsEachPass;
		// Aerofoil forces are worked out again each frame while this is on, else only when flagged.
		[SerializeField] bool _aerofoilsRecalculated;
		[SerializeField] float _initialMass;
		[SerializeField] Vector3 _cameraForward = Vector3.forward;
		[SerializeField] Vector3 _cameraRight = Vector3.right;
		[SerializeField] float _cameraHorizontalAngle;
		[SerializeField] Vector3 _worldSpaceInput;
		[SerializeField] bool _aerofoilInputEnabled;
		[SerializeField] bool _controlledAerobatics;
		[SerializeField] bool _applyPitch;

		public bool functionalsEnabled
		{
			get { return _functionalsEnabled; }
		}

		public bool stunned
		{
			get { return _stunned; }
		}

		public bool ShouldRecalculateStatsEachPass()
		{
			return _recalculateStatsEachPass;
		}

		public bool updateRequired { get; set; }

		public float initialMass
		{
			get { return _initialMass; }
		}

		public int numAerofoils { get; set; }
		public float liftCapacityRatio { get; set; }
		public float lateralCapacityRatio { get; set; }
		public float barrelCapacityRatio { get; set; }
		public float stopperCapacityRatio { get; set; }
		public float bankCapacityRatio { get; set; }
		public float rudderCapacityRatio { get; set; }
		public float avgBarrelSpeed { get; set; }
		public float barrelOffset { get; set; }
		public float avgBankSpeed { get; set; }
		public float avgThrust { get; set; }
		public float avgRudderSpeed { get; set; }
		public float avgVtolVelocity { get; set; }
		public float avgElevationSpeed { get; set; }
		public float elevationOffset { get; set; }
		public Vector3 lateralForceOffset { get; set; }
		public float[] aDragParams { get; set; }
		public Vector3 aerofoilInput { get; set; }

		public bool IsEnabled()
		{
			return _aerofoilsRecalculated;
		}

		public void SetEnabled(bool enabled)
		{
			_aerofoilsRecalculated = enabled;
		}

		public Vector3 forwardDirection
		{
			get { return _cameraForward; }
		}

		public Vector3 rightDirection
		{
			get { return _cameraRight; }
		}

		public float GetCameraHorizontalAngle()
		{
			return _cameraHorizontalAngle;
		}

		public Vector3 GetWorldSpace()
		{
			return _worldSpaceInput;
		}

		public bool IsInputEnabled()
		{
			return _aerofoilInputEnabled;
		}

		public bool CanDoControlledAerobatics()
		{
			return _controlledAerobatics;
		}

		public bool ShouldApplyPitch()
		{
			return _applyPitch;
		}
	}
}
