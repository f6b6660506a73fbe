/*
 * Holds inspector settings read through getters, working values the hover engine stores and reads
 * back between physics ticks, and stats written through the IHoverStatsComponent setters. Several
 * of those setters write straight into the inspector fields. After a stats pass, GetClimbSpeed,
 * GetAcceleration, GetTurnSpeed, GetMaxTurnSpeed, GetBrakeStrength and GetHoverHeight therefore
 * return the stats values, and the inspector values are lost for this instance. Total strength
 * alone is scaled on read while armour tanking is on.
 */
using HSDataStructures;
using UnityEngine;

namespace Simulation.Hardware.Movement.Hovers
{
	/// <summary>
	/// The hover settings of a machine (strengths, speeds and heights set on the machine) and the
	/// values the hover engine works out for it each physics tick. As the machine's hover stats,
	/// the count of enabled hovers and the movement values averaged from them replace the set ones,
	/// and the carry, mass per hover, power ratio and highest hover height are kept as worked out.
	/// </summary>
	internal sealed class HoverSettings : MonoBehaviour, IHoverStatsComponent
	{
		/// <summary>
		/// Read by both GetHoverCount and GetPartCount and overwritten by SetPartCount, so both see
		/// the count the stats pass found.
		/// </summary>
		[SerializeField] int hoverCount;
		/// <summary>
		/// Starts at 4 until SetHoverHeight writes over it.
		/// </summary>
		[SerializeField] float hoverHeight = 4f;
		[SerializeField] float heightTolerance = 0.5f;
		/// <summary>
		/// GetClimbSpeed returns whatever SetHeightChangeSpeed last wrote here.
		/// </summary>
		[SerializeField] float climbSpeed = 2f;
		[SerializeField] float forceMagnitude = 1f;
		[SerializeField] Vector3 forcePointOffset;
		[SerializeField] float hoverStrength = 1f;
		[SerializeField] float totalStrength = 1f;
		[SerializeField] float dampingFactor = 1f;
		[SerializeField] float velocityDampingScale = 1f;
		/// <summary>
		/// Written by SetAcceleration after the stats pass.
		/// </summary>
		[SerializeField] float acceleration = 1f;
		[SerializeField] float lowBrakeMinSpeed;
		[SerializeField] float lowBrakeForceProportional = 1f;
		/// <summary>
		/// Written by SetLateralDamping, so GetBrakeStrength then reads the stats value.
		/// </summary>
		[SerializeField] float brakeStrength = 1f;
		/// <summary>
		/// Written by SetMaxAngularVelocity, while turnSpeed below is written by SetTurnTorque.
		/// </summary>
		[SerializeField] float maxTurnSpeed = 1f;
		[SerializeField] float turnSpeed = 1f;
		[SerializeField] float rotateSpeedModifier = 1f;
		[SerializeField] float rotateSpeedModifierWithinThreshold = 1f;
		[SerializeField] float rotationalDampingStrength = 1f;
		[SerializeField] bool compassAndCoolControlStyle;
		// Armour tanking takes off the share of strength that the machine's lost hovers carried.
		[SerializeField] float armourTankingStrength = 1f;
		// The power the machine has for its hovers; against its mass it gives the power ratio.
		[SerializeField] float power;

		/// <summary>
		/// The fields from here down are not serialized: each instance starts them at their initial
		/// values, and they hold only what the engine and the stats setters last stored.
		/// </summary>
		float _maxHoverableHeight;
		float _minHoverableHeight;
		float _groundScalarSum;
		int _numOfHoversOnGround;
		double _averageDistanceToGround;
		Vector3 _forceDirection;
		/// <summary>
		/// Starts at 0.5 until SetHeightScalar is first called.
		/// </summary>
		float _heightScalar = 0.5f;
		Vector2 _heightBoundaries;
		float _maxHeight;
		bool _isChangingHeight;
		float _currentSpeedSqr;
		bool _armourTanking;
		/// <summary>
		/// Only SetStatsDirty changes this flag; nothing in the class raises it on its own.
		/// </summary>
		bool _statsDirty;
		float _carryMass;
		float _massPerPart;
		float _powerRatio;
		float _maxHoverHeight;

		internal int GetHoverCount() { return hoverCount; }
		internal float GetHoverHeight() { return hoverHeight; }
		internal float GetHeightTolerance() { return heightTolerance; }
		internal float GetClimbSpeed() { return climbSpeed; }
		internal float GetForceMagnitude() { return forceMagnitude; }
		internal Vector3 GetForcePointOffset() { return forcePointOffset; }
		internal float GetHoverStrength() { return hoverStrength; }
		/// <summary>
		/// Scaled on each read, not stored: with totalStrength 1 and armourTankingStrength 0.6 this
		/// returns 0.6 while tanking and 1 once tanking ends.
		/// </summary>
		internal float GetTotalStrength() { return _armourTanking ? totalStrength * armourTankingStrength : totalStrength; }
		internal float GetDampingFactor() { return dampingFactor; }
		internal float GetVelocityDampingScale() { return velocityDampingScale; }
		internal float GetAcceleration() { return acceleration; }
		internal float GetLowBrakeMinSpeed() { return lowBrakeMinSpeed; }
		internal float GetLowBrakeForceProportional() { return lowBrakeForceProportional; }
		internal float GetBrakeStrength() { return brakeStrength; }
		internal float GetMaxTurnSpeed() { return maxTurnSpeed; }
		internal float GetTurnSpeed() { return turnSpeed; }
		internal float GetRotateSpeedModifier() { return rotateSpeedModifier; }
		internal float GetRotateSpeedModifierWithinThreshold() { return rotateSpeedModifierWithinThreshold; }
		internal float GetRotationalDampingStrength() { return rotationalDampingStrength; }
		internal bool IsCompassAndCoolControlStyle() { return compassAndCoolControlStyle; }

		/// <summary>
		/// Only flips the flag GetTotalStrength checks; totalStrength itself stays as set, so
		/// ending tanking restores it.
		/// </summary>
		internal void ArmourTanking(bool isArmourTanking) { _armourTanking = isArmourTanking; }

		internal float GetMaxHoverableHeight() { return _maxHoverableHeight; }
		internal void SetMaxHoverableHeight(float value) { _maxHoverableHeight = value; }
		internal float GetMinHoverableHeight() { return _minHoverableHeight; }
		internal void SetMinHoverableHeight(float value) { _minHoverableHeight = value; }
		internal float GetGroundScalarSum() { return _groundScalarSum; }
		internal void SetGroundScalarSum(float value) { _groundScalarSum = value; }
		internal int GetNumOfHoversOnGround() { return _numOfHoversOnGround; }
		internal void SetNumOfHoversOnGround(int value) { _numOfHoversOnGround = value; }
		internal double GetAverageDistanceToGround() { return _averageDistanceToGround; }
		internal void SetAverageDistanceToGround(double value) { _averageDistanceToGround = value; }
		internal void SetForceDirection(Vector3 value) { _forceDirection = value; }
		internal float GetHeightScalar() { return _heightScalar; }
		internal void SetHeightScalar(float value) { _heightScalar = value; }
		internal Vector2 GetHeightBoundaries() { return _heightBoundaries; }
		internal void SetHeightBoundaries(Vector2 value) { _heightBoundaries = value; }
		internal float GetMaxHeight() { return _maxHeight; }
		internal void SetMaxHeight(float value) { _maxHeight = value; }
		internal bool GetIsChangingHeight() { return _isChangingHeight; }
		internal void SetIsChangingHeight(bool value) { _isChangingHeight = value; }
		internal void SetCurrentSpeedSqr(float value) { _currentSpeedSqr = value; }

		public bool IsStatsDirty() { return _statsDirty; }
		public void SetStatsDirty(bool dirty) { _statsDirty = dirty; }
		public int GetPartCount() { return hoverCount; }
		public void SetPartCount(int partCount) { hoverCount = partCount; }
		public void SetCarryMass(float carryMass) { _carryMass = carryMass; }
		public void SetMassPerPart(float massPerPart) { _massPerPart = massPerPart; }
		/// <summary>
		/// Power is only read here; no setter changes it after the inspector sets it.
		/// </summary>
		public float GetPower() { return power; }
		public void SetPowerRatio(float powerRatio) { _powerRatio = powerRatio; }
		public void SetHeightChangeSpeed(float heightChangeSpeed) { climbSpeed = heightChangeSpeed; }
		/// <summary>
		/// The this. prefix is needed because the parameter shares the field's name; without it the
		/// value would go to the parameter only.
		/// </summary>
		public void SetAcceleration(float acceleration) { this.acceleration = acceleration; }
		public void SetTurnTorque(float turnTorque) { turnSpeed = turnTorque; }
		public void SetMaxAngularVelocity(float maxAngularVelocity) { maxTurnSpeed = maxAngularVelocity; }
		public void SetMaxHoverHeight(float maxHoverHeight) { _maxHoverHeight = maxHoverHeight; }
		/// <summary>
		/// The same name shadowing applies here as in SetAcceleration.
		/// </summary>
		public void SetHoverHeight(float hoverHeight) { this.hoverHeight = hoverHeight; }
		// Lateral damping is the brake against sideways and forwards drift.
		public void SetLateralDamping(float lateralDamping) { brakeStrength = lateralDamping; }
	}
}
