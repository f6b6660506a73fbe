/*
 * Drives hover-propelled machines through physics, alongside a small camera presenter and an
 * entity view type. NewsTabComponent registers an int observer callback once its dependencies are
 * injected; the callback clears its dirty flag, and the callback is removed when the framework is
 * destroyed. PlayerHoverEngine runs one routine on the physics scheduler while at least one
 * locally owned or AI-owned hover machine exists. On each tick, for each such machine that is
 * functional and not stunned, SetupHeights resets the per-machine HoverSettings accumulators and
 * refills them from raycasts under each enabled hover, applying lift and damping at each hover's
 * force point. Height change, translation, braking, turning and yaw damping then read those
 * accumulators, so this order within a tick has to hold.
 */
using System;
using System.Collections;
using Simulation;
using Simulation.Hardware;
using Simulation.Hardware.Movement.Hovers;
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Tasks;
using UnityEngine;

internal sealed class NewsTabComponent : CameraPresenter, IInitialize, IWaitForFrameworkDestruction
{
	private IntObserver intObserver;

	[Inject]
	public ObserverFactory ObserverFactory
	{
		private get;
		set;
	}

	/// <summary>
	/// Runs after injection because it needs ObserverFactory. Every observed value is ignored and
	/// only clears dirty.
	/// </summary>
	public void OnDependenciesInjected()
	{
		intObserver = new IntObserver(ObserverFactory);
		intObserver.AddAction(OnValueObserved);
	}

	private void OnValueObserved(ref int value)
	{
		dirty = false;
	}

	public void OnFrameworkDestroyed()
	{
		// Removes the same method group that was added, so the observer stops calling into this
		// presenter.
		intObserver.RemoveAction(OnValueObserved);
	}
}
internal sealed class PlayerHoverEntityView : EntityView
{
	public IPlatformState Hover;

	public IBodyComponent Body;

	public IInputComponent Input;

	public ISettingsComponent Settings;

	public IFunctionalsComponent Functionals;

	public IOwnerTeamComponent OwnerTeam;
}
internal sealed class PlayerHoverEngine : MultiEntityViewsEngine<HoverEntityView2, HoverInfoEntityView>, IQueryingEntityViewEngine, IEngine
{
	/// <summary>
	/// Supplies the armour-tanking query and, for the normal control style, the forwards and strafe
	/// directions, rotate input and threshold checks.
	/// </summary>
	private readonly InputProvider machineComponents;

	/// <summary>
	/// Counts added machines that are owned locally or by AI; the physics routine runs only while
	/// this is above zero.
	/// </summary>
	private int machinesOwnedByThisDevice;

	private ITaskRoutine routine;

	public IEntityViewsDB entityViewsDB
	{
		private get;
		set;
	}

	public PlayerHoverEngine(InputProvider machineComponents)
	{
		this.machineComponents = machineComponents;
	}

	/// <summary>
	/// Ready must run before the first Add, because Add starts this routine. Pausing and restarting
	/// it reuses the same HoverFunctionality enumerator provider.
	/// </summary>
	public void Ready()
	{
		routine = TaskRunner.Instance.AllocateNewTaskRoutine().SetScheduler(StandardSchedulers.physicScheduler)
			.SetEnumeratorProvider(HoverFunctionality);
	}

	protected override void Add(HoverEntityView2 entityView)
	{
		IMachineOwnerComponent machineOwner = entityView.machineOwner;
		if (machineOwner.ownedByMe || machineOwner.ownedByAi)
		{
			// Armour tanking is enabled for AI machines, and for player machines unless the input
			// provider reports ownedAndIsArmourTanking. For example, a player machine with that
			// flag set gets false.
			bool isArmourTanking = !machineComponents.ownedAndIsArmourTanking() || machineOwner.ownedByAi;
			entityView.hoverSettings.ArmourTanking(isArmourTanking);
			// The post-increment starts the routine only on the change from 0 to 1; adding a
			// second machine leaves the count at 2 without restarting it.
			if (machinesOwnedByThisDevice++ == 0)
			{
				routine.Start();
			}
		}
	}

	protected override void Remove(HoverEntityView2 entityView)
	{
		IMachineOwnerComponent machineOwner = entityView.machineOwner;
		// Short-circuiting means machines that are neither owned locally nor by AI never decrement
		// the counter. The routine pauses when the last owned machine is removed.
		if ((machineOwner.ownedByMe || machineOwner.ownedByAi) && --machinesOwnedByThisDevice == 0)
		{
			routine.Pause();
		}
	}

	protected override void Add(HoverInfoEntityView entityView)
	{
		// Subscribes to enable-flag changes so that toggling a part resets that hover's position
		// tracking; Remove unsubscribes the same method.
		entityView.entityFlags.isPartEnabled.NotifyOnValueSet(MarkHoversPosNotInitialized);
	}

	protected override void Remove(HoverInfoEntityView entityView)
	{
		entityView.entityFlags.isPartEnabled.StopNotify(MarkHoversPosNotInitialized);
	}

	/// <summary>
	/// The view may already be gone, hence the null check. Setting the countdown to 2 makes the
	/// next two SetupHeights passes only record lastPos for this hover, so the damping velocity is
	/// later measured from a fresh position.
	/// </summary>
	private void MarkHoversPosNotInitialized(int entityIndex, bool enabled)
	{
		HoverInfoEntityView hoverEntityView = entityViewsDB.QueryEntityView<HoverInfoEntityView>(entityIndex);
		if (hoverEntityView != null)
		{
			hoverEntityView.hoverInfo.resetLastPosUpdates = 2;
		}
	}

	/// <summary>
	/// The loop never ends on its own; it yields once per physics step and only pauses through
	/// routine.Pause. SetupHeights runs even when the hover count is zero, but the movement steps
	/// need at least one hover.
	/// </summary>
	private IEnumerator HoverFunctionality()
	{
		while (true)
		{
			FasterReadOnlyList<HoverEntityView2> entityViews = entityViewsDB.QueryEntityViews<HoverEntityView2>();
			for (int i = 0; i < entityViews.Count; i++)
			{
				HoverEntityView2 entityView = entityViews[i];
				IMachineOwnerComponent machineOwner = entityView.machineOwner;
				if ((machineOwner.ownedByMe || machineOwner.ownedByAi) && entityView.machineFunctionals.functionalsEnabled && !entityView.machineStun.stunned)
				{
					SetupHeights(ref entityView);
					if (entityView.hoverSettings.GetHoverCount() > 0)
					{
						PerformHeightChange(ref entityView);
						Translate(ref entityView);
						Slow(ref entityView);
						Rotate(ref entityView);
						PerformYawCorrection(ref entityView);
					}
				}
			}
			yield return null;
		}
	}

	/// <summary>
	/// The accumulators are reset every tick. The minimum starts at float.MaxValue so that the
	/// first enabled hover's initialYPos replaces it. Disabled hovers are skipped entirely, and so
	/// are their contributions.
	/// </summary>
	private void SetupHeights(ref HoverEntityView2 entityView)
	{
		HoverSettings hoverSettings = entityView.hoverSettings;
		hoverSettings.SetMaxHoverableHeight(0f);
		hoverSettings.SetMinHoverableHeight(float.MaxValue);
		hoverSettings.SetGroundScalarSum(0f);
		hoverSettings.SetNumOfHoversOnGround(0);
		hoverSettings.SetAverageDistanceToGround(0.0);
		float hoverHeight = hoverSettings.GetHoverHeight();
		float heightTolerance = hoverSettings.GetHeightTolerance();
		IRigidBodyComponent rigidBody = entityView.rigidBody;
		int count;
		HoverInfoEntityView[] hoverViews = entityViewsDB.QueryGroupedEntityViewsAsArray<HoverInfoEntityView>(entityView.ID, out count);
		for (int i = 0; i < count; i++)
		{
			HoverInfoEntityView hoverView = hoverViews[i];
			if (!hoverView.entityFlags.enabled)
			{
				continue;
			}
			IHoverInfoComponent hoverInfo = hoverView.hoverInfo;
			float num = hoverInfo.initialYPos;
			if (num > hoverSettings.GetMaxHoverableHeight())
			{
				hoverSettings.SetMaxHoverableHeight(num);
			}
			if (num < hoverSettings.GetMinHoverableHeight())
			{
				hoverSettings.SetMinHoverableHeight(num);
			}
			hoverSettings.SetForceDirection(rigidBody.rb.transform.up * hoverSettings.GetForceMagnitude());
			// Example: hoverHeight 4, heightScalar 0.5 and tolerance 0.5 give a target of 2,
			// boundaries (1.5, 2.5) and a maxHeight of 4.5. These values are written only inside
			// the loop, so with no enabled hovers they keep the previous tick's values.
			float num2 = Mathf.Lerp(0f, hoverHeight, hoverSettings.GetHeightScalar());
			hoverSettings.SetHeightBoundaries(new Vector2(num2 - heightTolerance, num2 + heightTolerance));
			hoverSettings.SetMaxHeight(hoverHeight + heightTolerance);
			// While the countdown runs, the hover applies no force and only records its current
			// position.
			if (hoverInfo.resetLastPosUpdates > 0)
			{
				hoverInfo.resetLastPosUpdates--;
				hoverInfo.lastPos = hoverInfo.forcePointTransform.position;
			}
			else
			{
				CheckIfHoversHaveGroundBeneath(ref hoverView, ref entityView);
				MaintainForceOnRigidBody(ref entityView, ref hoverView);
			}
		}
	}

	/// <summary>
	/// The ray starts above the force point, raised by the gap between this hover's initialYPos and
	/// the highest one, and that vertical spread is subtracted from the hit distance. Example: max
	/// 2, min 0.5 and a hover at 0.5 give a raise of 1.5; a hit at 3.5 yields a distanceToGround of
	/// 2. A miss stores float.MaxValue.
	/// </summary>
	private static void CheckIfHoversHaveGroundBeneath(ref HoverInfoEntityView hoverView, ref HoverEntityView2 entityView)
	{
		IHoverInfoComponent hoverInfo = hoverView.hoverInfo;
		Transform forcePointTransform = hoverView.hoverInfo.forcePointTransform;
		HoverSettings hoverSettings = entityView.hoverSettings;
		float forceHoverDistance = hoverSettings.GetMaxHoverableHeight() - hoverSettings.GetMinHoverableHeight();
		float num = hoverSettings.GetMaxHoverableHeight() - hoverInfo.initialYPos;
		bool flag = Physics.Raycast(forcePointTransform.position + Vector3.up * num, Vector3.down, out var hitInfo, hoverSettings.GetMaxHeight() * 2f + forceHoverDistance, LegControllerMode.GroundLayerMask);
		hoverInfo.distanceToGround = ((!flag) ? float.MaxValue : (hitInfo.distance - forceHoverDistance));
		hoverInfo.raycastHit = hitInfo;
		float maxHeight = hoverSettings.GetMaxHeight();
		// The scalar is 1 at or below maxHeight and falls linearly to 0 at twice maxHeight. For
		// example, maxHeight 4.5 and a distance of 6.75 give 0.5. Only hovers with a scalar above
		// 0 count as on the ground.
		hoverInfo.validGroundScalar = 1f - Mathf.InverseLerp(maxHeight, maxHeight * 2f, hoverInfo.distanceToGround);
		if (hoverInfo.validGroundScalar > 0f)
		{
			hoverSettings.SetGroundScalarSum(hoverSettings.GetGroundScalarSum() + hoverInfo.validGroundScalar);
			hoverSettings.SetNumOfHoversOnGround(hoverSettings.GetNumOfHoversOnGround() + 1);
		}
		// Each hover adds distance divided by GetHoverCount, so hovers skipped this tick add
		// nothing. A single miss adds float.MaxValue / count, which pushes the average above
		// maxHeight and blocks height changes.
		hoverSettings.SetAverageDistanceToGround(hoverSettings.GetAverageDistanceToGround() + hoverInfo.distanceToGround / hoverSettings.GetHoverCount());
	}

	/// <summary>
	/// Vertical input beyond the 0.1 dead zone moves heightScalar by input × climbSpeed /
	/// hoverHeight × fixedDeltaTime. For example, input 1, climbSpeed 2, hoverHeight 4 and a step
	/// of 0.02 add 0.01 per tick. The climb force applies only while the scalar is strictly between
	/// 0 and 1.
	/// </summary>
	private static void PerformHeightChange(ref HoverEntityView2 entityView)
	{
		ControlVectors controlVectors = entityView.controlVectors;
		HoverSettings hoverSettings = entityView.hoverSettings;
		IRigidBodyComponent rigidBody = entityView.rigidBody;
		float num = controlVectors.GetInputVector().y;
		if (Mathf.Abs(num) > 0.1f && hoverSettings.GetAverageDistanceToGround() <= hoverSettings.GetMaxHeight())
		{
			float climbSpeed = hoverSettings.GetClimbSpeed();
			hoverSettings.SetHeightScalar(hoverSettings.GetHeightScalar() + num * climbSpeed / hoverSettings.GetHoverHeight() * Time.fixedDeltaTime);
			if (hoverSettings.GetHeightScalar() > 0f && hoverSettings.GetHeightScalar() < 1f)
			{
				hoverSettings.SetIsChangingHeight(true);
				float targetVelocity = num * climbSpeed * hoverSettings.GetTotalStrength();
				float currentVelocity = rigidBody.rb.velocity.y;
				// The velocity change sets vertical velocity to the target, and subtracting
				// gravity.y × dt cancels the gravity the coming physics step adds.
				Vector3 velocityChange = (targetVelocity - currentVelocity - Physics.gravity.y * Time.fixedDeltaTime) * Vector3.up;
				rigidBody.rb.AddForce(velocityChange, ForceMode.VelocityChange);
			}
			else if (hoverSettings.GetIsChangingHeight())
			{
				float currentVelocity2 = rigidBody.rb.velocity.y;
				Vector3 stopVelocity = -currentVelocity2 * Vector3.up;
				rigidBody.rb.AddForce(stopVelocity, ForceMode.VelocityChange);
				hoverSettings.SetIsChangingHeight(false);
			}
			hoverSettings.SetHeightScalar(Mathf.Clamp01(hoverSettings.GetHeightScalar()));
		}
		else if (hoverSettings.GetIsChangingHeight())
		{
			float currentVelocity3 = rigidBody.rb.velocity.y;
			Vector3 stopVelocity2 = -currentVelocity3 * Vector3.up;
			rigidBody.rb.AddForce(stopVelocity2, ForceMode.VelocityChange);
			hoverSettings.SetIsChangingHeight(false);
		}
	}

	/// <summary>
	/// The force is the factor times hover strength times Physics.gravity, so a negative factor
	/// pushes up. Damping is left out while height is being changed. lastPos is stored for the next
	/// tick's velocity estimate.
	/// </summary>
	private static void MaintainForceOnRigidBody(ref HoverEntityView2 entityView, ref HoverInfoEntityView hoverView)
	{
		float num = GetHoverHeightFactor(ref entityView, ref hoverView);
		HoverSettings hoverSettings = entityView.hoverSettings;
		if (!hoverSettings.GetIsChangingHeight())
		{
			num += CalculateDampedUpwardsForce(ref entityView, ref hoverView);
		}
		Vector3 force = num * hoverSettings.GetHoverStrength() * Physics.gravity;
		IHoverInfoComponent hoverInfo = hoverView.hoverInfo;
		Vector3 position = hoverInfo.forcePointTransform.position;
		IRigidBodyComponent rigidBody = entityView.rigidBody;
		rigidBody.rb.AddForceAtPosition(force, position + hoverSettings.GetForcePointOffset());
		hoverInfo.lastPos = position;
	}

	private static float CalculateDampedUpwardsForce(ref HoverEntityView2 entityView, ref HoverInfoEntityView hoverView)
	{
		float num = GetDampingForce(ref entityView, ref hoverView);
		return entityView.hoverSettings.GetDampingFactor() * num;
	}

	/// <summary>
	/// The proximity weight is 1 up to hoverHeight and falls to 0 at twice hoverHeight, floored at
	/// 0.1. It is multiplied by the force point's vertical speed over the damping scale. Rising
	/// gives a positive value, which becomes a downward push; falling gives a negative value, which
	/// pushes up and is doubled.
	/// </summary>
	private static float GetDampingForce(ref HoverEntityView2 entityView, ref HoverInfoEntityView hoverView)
	{
		IHoverInfoComponent hoverInfo = hoverView.hoverInfo;
		HoverSettings hoverSettings = entityView.hoverSettings;
		float num = hoverSettings.GetHoverHeight();
		float x = 1f - Mathf.InverseLerp(num, num * 2f, hoverInfo.distanceToGround);
		x = Mathf.Max(x, 0.1f);
		float num2 = ((hoverInfo.resetLastPosUpdates <= 0) ? ((hoverInfo.forcePointTransform.position.y - hoverInfo.lastPos.y) / Time.fixedDeltaTime) : 0f);
		x *= num2 / hoverSettings.GetVelocityDampingScale();
		if (x < 0f)
		{
			x *= 2f;
		}
		return x;
	}

	/// <summary>
	/// A piecewise factor of height: from 2 at the ground to 1 at the lower bound, 1 to 0 across
	/// the band, 0 to -1 up to hoverHeight, and 0 beyond it. Multiplying by -2 turns this into
	/// lift. Example with bounds (1.5, 2.5) and hoverHeight 4: 0.75 gives -3 (push up), while 3.25
	/// gives +1 (push down).
	/// </summary>
	private static float GetHoverHeightFactor(ref HoverEntityView2 entityView, ref HoverInfoEntityView hoverView)
	{
		HoverSettings hoverSettings = entityView.hoverSettings;
		float num = hoverView.hoverInfo.distanceToGround;
		Vector2 heightBoundaries = hoverSettings.GetHeightBoundaries();
		float x = heightBoundaries.x;
		float y = heightBoundaries.y;
		float num2 = 0f;
		if (num < x)
		{
			num2 = 2f - num / x;
		}
		else if (num < y)
		{
			num2 = (y - num) / (y - x);
		}
		else
		{
			float hoverHeight = hoverSettings.GetHoverHeight();
			if (num < hoverHeight)
			{
				num2 = (hoverHeight - num) / (hoverHeight - y) - 1f;
			}
		}
		return -2f * num2;
	}

	/// <summary>
	/// No lateral force is applied unless at least one hover counted as on the ground this tick.
	/// </summary>
	private void Translate(ref HoverEntityView2 entityView)
	{
		if (entityView.hoverSettings.GetNumOfHoversOnGround() <= 0)
		{
			return;
		}
		if (entityView.hoverSettings.IsCompassAndCoolControlStyle())
		{
			TranslateCompassAndCool(ref entityView);
		}
		else
		{
			TranslateNormal(ref entityView);
		}
	}

	/// <summary>
	/// The compass style moves along the body's own forward axis for z and along its negative right
	/// axis for w.
	/// </summary>
	private static void TranslateCompassAndCool(ref HoverEntityView2 entityView)
	{
		Vector4 velocityParameters = entityView.controlVectors.GetInputVector();
		if (Mathf.Abs(velocityParameters.z) > 0.1f)
		{
			ApplyForceInDirection(ref entityView, entityView.rigidBody.rb.transform.forward * velocityParameters.z);
		}
		if (Mathf.Abs(velocityParameters.w) > 0.1f)
		{
			ApplyForceInDirection(ref entityView, -entityView.rigidBody.rb.transform.right * velocityParameters.w);
		}
	}

	/// <summary>
	/// The normal style takes its directions from the input provider and uses x rather than w for
	/// strafing.
	/// </summary>
	private void TranslateNormal(ref HoverEntityView2 entityView)
	{
		Vector4 velocityParameters = entityView.controlVectors.GetInputVector();
		if (Mathf.Abs(velocityParameters.z) > 0.1f)
		{
			ApplyForceInDirection(ref entityView, machineComponents.forwardsDirection() * velocityParameters.z);
		}
		if (Mathf.Abs(velocityParameters.x) > 0.1f)
		{
			ApplyForceInDirection(ref entityView, machineComponents.strafeDirection() * velocityParameters.x);
		}
	}

	/// <summary>
	/// The push grows with the number of grounded hovers. The squared speed is compared directly
	/// against the low-brake value, and below it the force is scaled by the proportional factor.
	/// The squared speed is also stored in the settings.
	/// </summary>
	private static void ApplyForceInDirection(ref HoverEntityView2 entityView, Vector3 forceDirection)
	{
		Vector3 force = forceDirection * (entityView.hoverSettings.GetAcceleration() * entityView.hoverSettings.GetTotalStrength() * entityView.hoverSettings.GetHoverStrength() * entityView.hoverSettings.GetNumOfHoversOnGround());
		float sqrSpeed = Math.Abs(entityView.rigidBody.rb.velocity.sqrMagnitude);
		bool belowLowBrakeSpeed = sqrSpeed < entityView.hoverSettings.GetLowBrakeMinSpeed();
		if (belowLowBrakeSpeed)
		{
			force *= entityView.hoverSettings.GetLowBrakeForceProportional();
		}
		entityView.rigidBody.rb.AddForce(force);
		entityView.hoverSettings.SetCurrentSpeedSqr(sqrSpeed);
	}

	/// <summary>
	/// An axis counts as stopped when its input lies within the 0.1 dead zone. The strafe axis
	/// reads w in the compass style and x otherwise.
	/// </summary>
	private void Slow(ref HoverEntityView2 entityView)
	{
		Vector4 velocityParameters = entityView.controlVectors.GetInputVector();
		bool num = Mathf.Abs(velocityParameters.z) < 0.1f;
		float num2;
		num2 = ((!entityView.hoverSettings.IsCompassAndCoolControlStyle()) ? velocityParameters.x : velocityParameters.w);
		float f = num2;
		bool num3 = Mathf.Abs(f) < 0.1f;
		Slow(ref entityView, num, num3);
	}

	private void Slow(ref HoverEntityView2 entityView, bool backForwardsMovementStopped, bool strafeMovementStopped)
	{
		if (entityView.hoverSettings.IsCompassAndCoolControlStyle())
		{
			SlowCompassAndCool(ref entityView, backForwardsMovementStopped, strafeMovementStopped);
		}
		else
		{
			SlowNormal(ref entityView, backForwardsMovementStopped, strafeMovementStopped);
		}
	}

	/// <summary>
	/// The braking force on each stopped axis is the axis speed times the planar speed times brake
	/// strength times mass, so it grows with the square of speed. For example, speed 10 along
	/// forward, strength 0.5 and mass 100 give 5000 backwards. Unlike Translate, braking has no
	/// ground check.
	/// </summary>
	private void SlowNormal(ref HoverEntityView2 entityView, bool backForwardsMovementStopped, bool strafeMovementStopped)
	{
		if (backForwardsMovementStopped || strafeMovementStopped)
		{
			Rigidbody rigidbody = entityView.rigidBody.rb;
			Vector3 planarVelocity = new Vector3(rigidbody.velocity.x, 0f, rigidbody.velocity.z);
			float speed = planarVelocity.magnitude;
			float brakeForce = entityView.hoverSettings.GetBrakeStrength() * rigidbody.mass;
			if (backForwardsMovementStopped)
			{
				float forwardsSpeed = Vector3.Dot(machineComponents.forwardsDirection(), planarVelocity) * speed;
				Vector3 forwardsForce = -machineComponents.forwardsDirection() * (forwardsSpeed * brakeForce);
				rigidbody.AddForce(forwardsForce);
			}
			if (strafeMovementStopped)
			{
				float strafeSpeed = Vector3.Dot(machineComponents.strafeDirection(), planarVelocity) * speed;
				Vector3 strafeForce = -machineComponents.strafeDirection() * (strafeSpeed * brakeForce);
				rigidbody.AddForce(strafeForce);
			}
		}
	}

	/// <summary>
	/// Same braking law as SlowNormal, but measured along the body's own forward and right axes.
	/// </summary>
	private static void SlowCompassAndCool(ref HoverEntityView2 entityView, bool backForwardsMovementStopped, bool strafeMovementStopped)
	{
		if (!backForwardsMovementStopped && !strafeMovementStopped)
		{
			return;
		}
		Rigidbody rigidbody = entityView.rigidBody.rb;
		Transform transform = rigidbody.transform;
		Vector3 forward = transform.forward;
		Vector3 right = transform.right;
		Vector3 velocity = rigidbody.velocity;
		Vector3 planarVelocity = new Vector3(velocity.x, 0f, velocity.z);
		float speed = planarVelocity.magnitude;
		float brakeForce = entityView.hoverSettings.GetBrakeStrength() * rigidbody.mass;
		if (backForwardsMovementStopped)
		{
			float forwardsSpeed = Vector3.Dot(forward, planarVelocity) * speed;
			Vector3 forwardsForce = -forward * (forwardsSpeed * brakeForce);
			rigidbody.AddForce(forwardsForce);
		}
		if (strafeMovementStopped)
		{
			float strafeSpeed = Vector3.Dot(right, planarVelocity) * speed;
			Vector3 strafeForce = -right * (strafeSpeed * brakeForce);
			rigidbody.AddForce(strafeForce);
		}
	}

	/// <summary>
	/// Turning needs at least some ground contact. The torque scales with the ground scalar sum, so
	/// more grounded hovers turn harder.
	/// </summary>
	private void Rotate(ref HoverEntityView2 entityView)
	{
		if (entityView.hoverSettings.GetGroundScalarSum() > 0f)
		{
			if (entityView.hoverSettings.IsCompassAndCoolControlStyle())
			{
				RotateYDeg(ref entityView);
			}
			else
			{
				RotateNormally(ref entityView);
			}
		}
	}

	/// <summary>
	/// Returns early unless isWithinThreshold(0.02f) holds. The turn direction is the negated sign
	/// of rotateInput, and the torque is used as is, or scaled by one of two modifiers, depending
	/// on the 4 and 1 threshold checks.
	/// </summary>
	private void RotateNormally(ref HoverEntityView2 entityView)
	{
		if (!machineComponents.isWithinThreshold(0.02f))
		{
			return;
		}
		Rigidbody rigidbody = entityView.rigidBody.rb;
		float num = -Mathf.Sign(machineComponents.rotateInput());
		float num2 = CalculateRotationSpeedRamp(rigidbody.angularVelocity.y, num, entityView.hoverSettings.GetMaxTurnSpeed());
		Vector3 vector = rigidbody.transform.up * (num2 * entityView.hoverSettings.GetGroundScalarSum() * num * entityView.hoverSettings.GetTurnSpeed() * entityView.hoverSettings.GetHoverStrength() * entityView.hoverSettings.GetTotalStrength());
		if (machineComponents.isWithinThreshold(4f))
		{
			rigidbody.AddTorque(vector);
		}
		else if (machineComponents.isWithinThreshold(1f))
		{
			rigidbody.AddTorque(vector * entityView.hoverSettings.GetRotateSpeedModifierWithinThreshold());
		}
		else
		{
			rigidbody.AddTorque(vector * entityView.hoverSettings.GetRotateSpeedModifier());
		}
	}

	private static void RotateYDeg(ref HoverEntityView2 entityView)
	{
		float y = entityView.controlVectors.GetInputVector().x;
		if (Mathf.Abs(y) > 0.1f)
		{
			float num = CalculateRotationSpeedRamp(entityView.rigidBody.rb.angularVelocity.y, y, entityView.hoverSettings.GetMaxTurnSpeed());
			entityView.rigidBody.rb.AddTorque(entityView.rigidBody.rb.transform.up * (num * entityView.hoverSettings.GetGroundScalarSum() * y * entityView.hoverSettings.GetTurnSpeed() * entityView.hoverSettings.GetHoverStrength() * entityView.hoverSettings.GetTotalStrength()));
		}
	}

	/// <summary>
	/// The ramp is 1 below maxTurnSpeed, or whenever the input opposes the current spin. Above that
	/// speed it falls linearly to 0 at 1.25 × max; for example, max 2 and spin 2.25 give 0.5.
	/// </summary>
	private static float CalculateRotationSpeedRamp(float currentAngularVelocity, float rotationInput, float maxTurnSpeed)
	{
		if (Mathf.Abs(currentAngularVelocity) < maxTurnSpeed || currentAngularVelocity * rotationInput < 0f)
		{
			return 1f;
		}
		return 1f - Mathf.Clamp01((Mathf.Abs(currentAngularVelocity) - maxTurnSpeed) / (maxTurnSpeed * 0.25f));
	}

	private void PerformYawCorrection(ref HoverEntityView2 entityView)
	{
		if (entityView.hoverSettings.IsCompassAndCoolControlStyle())
		{
			MaintainYaw_CoolAndCompassHardware(ref entityView);
		}
		else
		{
			MaintainYaw_Normal(ref entityView);
		}
	}

	/// <summary>
	/// Here "turning" means horizontal input beyond the 0.1 dead zone. The torque is along up
	/// scaled by the sign of up.y, so it opposes the world yaw rate.
	/// </summary>
	private static void MaintainYaw_CoolAndCompassHardware(ref HoverEntityView2 entityView)
	{
		float num = entityView.controlVectors.GetInputVector().x;
		float num2 = CalculateDecreasingSpeedTrigger(Mathf.Abs(num) > 0.1f, num, entityView.rigidBody.rb.angularVelocity.y, entityView.hoverSettings.GetMaxTurnSpeed());
		Vector3 up = entityView.rigidBody.rb.transform.up;
		Vector3 force = up * (Mathf.Sign(up.y) * -num2 * entityView.hoverSettings.GetRotationalDampingStrength() * entityView.rigidBody.rb.mass * entityView.hoverSettings.GetTotalStrength());
		entityView.rigidBody.rb.AddTorque(force);
	}

	/// <summary>
	/// Same damping as the compass version, but turning is decided by isWithinThreshold(1f) and the
	/// target is the negated rotateInput.
	/// </summary>
	private void MaintainYaw_Normal(ref HoverEntityView2 entityView)
	{
		float num = CalculateDecreasingSpeedTrigger(machineComponents.isWithinThreshold(1f), -machineComponents.rotateInput(), entityView.rigidBody.rb.angularVelocity.y, entityView.hoverSettings.GetMaxTurnSpeed());
		Vector3 up = entityView.rigidBody.rb.transform.up;
		Vector3 force = up * (Mathf.Sign(up.y) * -num * entityView.hoverSettings.GetRotationalDampingStrength() * entityView.rigidBody.rb.mass * entityView.hoverSettings.GetTotalStrength());
		entityView.rigidBody.rb.AddTorque(force);
	}

	/// <summary>
	/// When turning in the same direction as the spin, only the excess over max counts: with max 2,
	/// a spin of 3 gives 0.5 and a spin of 1.5 gives 0. Otherwise the full rate over max is
	/// returned, so a spin of 1 gives 0.5.
	/// </summary>
	private static float CalculateDecreasingSpeedTrigger(bool isTurning, float targetValue, float currentValue, float maxValue)
	{
		float num = Mathf.Sign(targetValue);
		if (isTurning && num == Mathf.Sign(currentValue))
		{
			float value = num * currentValue - maxValue;
			return Mathf.Max(value, 0f) * num / maxValue;
		}
		return currentValue / maxValue;
	}
}
