/*
 * Drives a multi-legged rigidbody each physics step. It turns discrete player input into per-leg
 * height springs, damping, movement, braking, anchoring, turning, tilt and jump forces, and swaps
 * each leg's colliders between a grounded set and an airborne set. StepPhysics must run before
 * AdvanceLegs in a step, because it refreshes moveInput, the jump requests and the ground
 * distances that AdvanceLegs uses. AdvanceLegs then settles jump state, steadies an airborne body,
 * updates every leg in list order and finally sets the colliders. Shared state includes moveInput,
 * the jump flags, jumpLaunchPending, and the inherited averages and forceShare.
 */
using Fabric;
using Simulation;
using System;
using UnityEngine;

/// <summary>
/// The first constructor serves a body with an input provider; the second serves a body without
/// one.
/// </summary>
internal sealed class CubeMechLegDriver : LegControllerBase
{
    /// <summary>
    /// Read only by ReadInput; when it is null, moveInput keeps whatever value it last held.
    /// </summary>
    private readonly DataDefinition inputData;
    /// <summary>
    /// Set only by the first constructor. The second leaves it null and forces useLocalControls to
    /// true, which keeps every provider call in this class from being reached.
    /// </summary>
    private readonly InputProvider inputProvider;

    private readonly Transform rootTransform;

    /// <summary>
    /// True selects leg-relative movement, key-driven turning and turn damping; false selects
    /// camera-relative movement and camera-driven turning.
    /// </summary>
    private readonly bool useLocalControls;

    /// <summary>
    /// After ReadInput each component is -1, 0 or 1: x is horizontal, y is up or down (jump when
    /// positive, crouch when negative), z is forward and w is strafe.
    /// </summary>
    private Vector4 moveInput;

    /// <summary>
    /// Set once the up input has been held past 0.1 s; UpdateJump clears it when a jump launches.
    /// </summary>
    private bool jumpRequested;

    /// <summary>
    /// When false, input reading, air stabilisation and leg forces are skipped, while ground
    /// distances and target heights still update.
    /// </summary>
    private bool isActive = true;

    /// <summary>
    /// Set when a held up input is released; it launches a jump at half height that can never be a
    /// long jump.
    /// </summary>
    private bool shortJumpRequested;

    /// <summary>
    /// With camera controls this is refreshed in every AdvanceLegs call from camera turning;
    /// otherwise it stays false. While set, it blocks anchoring and sideways braking.
    /// </summary>
    private bool ignoreAnchor;

    /// <summary>
    /// Cleared by SetInputLocked(true); while it is false, both per-step entry points return at
    /// once.
    /// </summary>
    private bool isEnabled = true;

    /// <summary>
    /// Makes the first AdvanceLegs call after construction return without doing anything.
    /// </summary>
    private bool hasSkippedFirstFrame;

    /// <summary>
    /// Reciprocal of the last AdvanceLegs deltaTime; the landing force uses it to cancel a downward
    /// speed in one step.
    /// </summary>
    private float inverseDeltaTime = 1f;

    /// <summary>
    /// Accumulated from Time.deltaTime while up is held, so the 0.1 s threshold is measured in
    /// frame time, not in this class's step time.
    /// </summary>
    private float jumpHoldTime;

    /// <summary>
    /// Time.realtimeSinceStartup of the last step that had a grounded leg; it starts at zero.
    /// </summary>
    private float lastGroundedTime;

    /// <summary>
    /// Passes true to the base constructor, uses the local player leg layer, and chooses
    /// camera-relative controls whenever the provider reports a main camera.
    /// </summary>
    public CubeMechLegDriver(Rigidbody body, ConfigData config, DataDefinition data, InputProvider provider) : base(body, config, true)
    {
        rootTransform = rigidbody.transform;
        inputData = data;
        legColliderLayer = LegControllerMode.LocalPlayerLegLayer;
        inputProvider = provider;
        useLocalControls = !provider.hasMainCamera();
    }

    /// <summary>
    /// Passes false to the base constructor, uses the other-player leg layer, and always uses
    /// leg-relative controls.
    /// </summary>
    public CubeMechLegDriver(Rigidbody body, ConfigData config, DataDefinition data) : base(body, config, false)
    {
        rootTransform = rigidbody.transform;
        inputData = data;
        legColliderLayer = LegControllerMode.OtherPlayerLegLayer;
        useLocalControls = true;
    }

    /// <summary>
    /// The base averages are recomputed so the force terms reflect the new leg count. Collider 2
    /// starts off, and a leg added in passive mode is disabled at once so it matches legs that
    /// EnterPassiveMode already disabled.
    /// </summary>
    public override void OnLegAdded(CubeMechLeg leg)
    {
        base.OnLegAdded(leg);
        AverageLegSettings();
        SetColliderEnabled(leg, 2, false);
        if (!isActive)
        {
            DisableLeg(leg);
        }
    }

    /// <summary>
    /// AverageLegSettings runs after every add and every remove, so the values it computes track
    /// the current leg list.
    /// </summary>
    public override void OnLegRemoved(CubeMechLeg leg)
    {
        base.OnLegRemoved(leg);
        AverageLegSettings();
    }

    /// <summary>
    /// First half of a step: unless the driver is disabled or has no legs, it reads input when
    /// active and always measures ground distances.
    /// </summary>
    public override void StepPhysics(float deltaTime)
    {
        if (!isEnabled)
        {
            return;
        }
        if (legs.Count <= 0)
        {
            return;
        }

        if (isActive)
        {
            ProcessInput();
        }
        MeasureGroundDistances(deltaTime);
    }

    public override void AdvanceLegs(float deltaTime)
    {
        if (!isEnabled)
        {
            return;
        }
        if (legs.Count <= 0)
        {
            return;
        }
        // Forces start one call later than construction, because the first call only sets this
        // flag.
        if (!hasSkippedFirstFrame)
        {
            hasSkippedFirstFrame = true;
            return;
        }

        // Expects a positive deltaTime; its reciprocal feeds CalculateLandingForce.
        inverseDeltaTime = 1f / deltaTime;

        UpdateForceShare();

        // Jump launch and the jump-state timeout run before the per-leg updates, so the legs see
        // this step's jumping flags.
        UpdateJump(deltaTime);

        if (isActive)
        {
            StabilizeInAir(deltaTime);
        }

        // Only camera controls can ignore the anchor; local controls leave ignoreAnchor false.
        if (!useLocalControls)
        {
            ignoreAnchor = inputProvider.isCameraTurning();
        }

        // All legs are counted before any is updated, so every leg's modifier uses the same count.
        var validLegCount = 0;

        for (var i = 0; i < legs.Count; i++)
        {
            if (legs[i].isValid) validLegCount++;
        }

        for (var j = 0; j < legs.Count; j++)
        {
            UpdateMinItemsModifier(legs[j], validLegCount);
            UpdateLeg(legs[j], deltaTime);
        }
        // Colliders are chosen only after every leg has updated its grounded state for this step.
        UpdateColliders();
    }

    /// <summary>
    /// Puts every leg into a non-long jump state and restarts the countdown, without adding any
    /// velocity. jumpLaunchPending stays set until the next UpdateJumpInput, which clears it
    /// whenever it finds it set.
    /// </summary>
    public override void ResetStep()
    {
        jumpLaunchPending = true;
        StartJump(false);
    }

    /// <summary>
    /// Locking stops both step entry points; unlocking resumes them with whatever state was kept.
    /// </summary>
    internal override void SetInputLocked(bool locked)
    {
        isEnabled = !locked;
    }

    /// <summary>
    /// Restores the grounded collider set on every leg.
    /// </summary>
    internal override void EnterActiveMode()
    {
        isActive = true;
        for (var i = 0; i < legs.Count; i++)
        {
            EnableLeg(i);
        }
    }

    /// <summary>
    /// Zeroes moveInput so no stale input remains, then marks every leg airborne and jumping with
    /// only collider 2 enabled.
    /// </summary>
    internal override void EnterPassiveMode()
    {
        isActive = false;
        moveInput = Vector4.zero;
        for (var i = 0; i < legs.Count; i++)
        {
            DisableLeg(legs[i]);
        }
    }

    /// <summary>
    /// Example: with minRequiredItems 4 and 3 valid legs the modifier is minItemsModifierVal; with
    /// 4 or more valid legs it is 1.
    /// </summary>
    private static void UpdateMinItemsModifier(CubeMechLeg leg, int validLegCount)
    {
        var cubeMechLeg = leg;
        float minItemsModifier;

        if (validLegCount < leg.minRequiredItems)
        {
            minItemsModifier = leg.minItemsModifierVal;
        }
        else
        {
            minItemsModifier = 1f;
        }

        cubeMechLeg.minItemsModifier = minItemsModifier;
    }

    /// <summary>
    /// A visible leg in the air uses collider 1; a grounded or hidden leg uses collider 0. Collider
    /// 2 is left as it is.
    /// </summary>
    private void UpdateColliders()
    {
        for (var i = 0; i < legs.Count; i++)
        {
            var cubeMechLeg = legs[i];
            if (!cubeMechLeg.isHidden && !cubeMechLeg.legData.IsGrounded())
            {
                SetColliderEnabled(cubeMechLeg, 1, true);
                SetColliderEnabled(cubeMechLeg, 0, false);
            }
            else
            {
                SetColliderEnabled(cubeMechLeg, 1, false);
                SetColliderEnabled(cubeMechLeg, 0, true);
            }
        }
    }

    /// <summary>
    /// Returns early when the collider already has the wanted state. Otherwise it saves the center
    /// of mass and inertia, toggles the collider, and writes the saved values back, so the toggle
    /// leaves the body's mass properties as they were.
    /// </summary>
    private void SetColliderEnabled(CubeMechLeg leg, int colliderIndex, bool enabled)
    {
        if (leg.colliders[colliderIndex].enabled == enabled)
        {
            return;
        }

        var centerOfMass = rigidbody.centerOfMass;
        var inertiaTensor = rigidbody.inertiaTensor;
        var inertiaTensorRotation = rigidbody.inertiaTensorRotation;

        leg.colliders[colliderIndex].enabled = enabled;

        rigidbody.centerOfMass = centerOfMass;
        rigidbody.inertiaTensor = inertiaTensor;
        rigidbody.inertiaTensorRotation = inertiaTensorRotation;
    }

    /// <summary>
    /// Leaves only collider 2 enabled, marks the leg airborne and jumping, and sets its height to
    /// float.MaxValue.
    /// </summary>
    private void DisableLeg(CubeMechLeg leg)
    {
        var legData = leg.legData;

        SetColliderEnabled(leg, 0, false);

        SetColliderEnabled(leg, 1, false);

        SetColliderEnabled(leg, 2, true);

        legData.SetGrounded(false);

        legData.SetJumping(true);

        legData.heightAboveGround = float.MaxValue;
    }

    /// <summary>
    /// Restores the collider set that DisableLeg changed, but takes an index and does not touch the
    /// leg data flags.
    /// </summary>
    private void EnableLeg(int legIndex)
    {
        var cubeMechLeg = legs[legIndex];

        SetColliderEnabled(cubeMechLeg, 0, true);

        SetColliderEnabled(cubeMechLeg, 1, false);

        SetColliderEnabled(cubeMechLeg, 2, false);
    }

    private void ProcessInput()
    {
        ReadInput();

        UpdateJumpInput();
    }

    /// <summary>
    /// UpdateTargetHeight runs before UpdateGroundedState, so crouching is decided from the
    /// previous step's grounded state. Velocity and foot updates are skipped while forces are
    /// disabled.
    /// </summary>
    private void UpdateLeg(CubeMechLeg leg, float deltaTime)
    {
        leg.UpdateCachedValues();
        var legData = leg.legData;

        if (!legData.isInitialised)
        {
            InitializeLegData(leg);
        }

        UpdateTargetHeight(leg);
        if (isActive)
        {
            UpdateGroundedState(leg);
            if (!legData.forcesDisabled)
            {
                UpdateLegVelocity(leg, deltaTime);
                UpdateFootPositions(leg, deltaTime);
            }

            UpdateSpeedBlend(leg);
            UpdateGroundedTime(leg, deltaTime);
            UpdateJumpState(leg);
            ApplyLegForces(leg, deltaTime);
        }
    }

    /// <summary>
    /// Current and previous foot positions both start at the IK transform, and both velocities
    /// start at zero, so the first update carries no stale values.
    /// </summary>
    private static void InitializeLegData(CubeMechLeg leg)
    {
        var legData = leg.legData;
        legData.isInitialised = true;
        legData.velocity = Vector3.zero;
        legData.previousVelocity = Vector3.zero;
        legData.groundedTime = 0f;
        legData.footPosition = legData.previousFootPosition = leg.footIKTransform.position;
    }

    /// <summary>
    /// An airborne leg leaves the jumping state once its vertical velocity rises above the previous
    /// sample's, but never while a launch is pending.
    /// </summary>
    private void UpdateJumpState(CubeMechLeg leg)
    {
        if (leg.legData.IsJumping() && !leg.legData.IsGrounded() && !jumpLaunchPending && leg.legData.velocity.y > leg.legData.previousVelocity.y)
        {
            leg.legData.SetJumping(false);
        }
    }

    /// <summary>
    /// Fixed-height legs take their height from movement. Otherwise, if any leg is past its drop
    /// start with job set and this leg moves sideways faster than 0.1, the target drops once by
    /// GetDropHeight times speed over maxSpeed. Example: a drop of 0.4, lateral speed 3 and
    /// maxSpeed 6 give a 0.2 drop.
    /// </summary>
    private float CalculateTargetHeight(CubeMechLeg leg)
    {
        var legData = leg.legData;
        var targetHeight = legData.targetHeight;
        if (legData.holdsFixedHeight)
        {
            targetHeight = leg.movement.GetFixedHeight();
        }
        else
        {
            for (var i = 0; i < legs.Count; i++)
            {
                var cubeMechLeg = legs[i];

                if (cubeMechLeg.legGraphics.GetAnimationTime() <= cubeMechLeg.startOfDropTime ||
                    !cubeMechLeg.legGraphics.job) continue;

                // lateralSpeed comes from this leg, not the loop leg, and is the sum of its right
                // and forward velocity components.
                var lateralSpeed = Vector3.Dot(legData.velocity, leg.right + leg.forward);

                if (!(Mathf.Abs(lateralSpeed) > 0.1f)) continue;

                var speedRatio = Mathf.Abs(lateralSpeed) / leg.maxSpeed;
                targetHeight -= leg.movement.GetDropHeight() * speedRatio;
                break;
            }
        }
        return targetHeight;
    }

    /// <summary>
    /// The anchor is refreshed before the forces are chosen; grounded forces apply only when the
    /// leg is not jumping and no launch is pending.
    /// </summary>
    private void ApplyLegForces(CubeMechLeg leg, float deltaTime)
    {
        if (leg.legData.forcesDisabled)
        {
            return;
        }
        UpdateAnchor(leg);
        var localInput = GetLocalMoveInput(leg);

        if (!leg.legData.IsJumping() && !jumpLaunchPending)
        {
            ApplyGroundedForces(leg, localInput, deltaTime);
        }
        else 
        {
            ApplyAirborneForces(leg, localInput, deltaTime);
        }
    }

    /// <summary>
    /// Nothing is applied unless the leg is grounded. Fixed-height legs, and legs with move forces
    /// disabled, keep only the height, landing, turn and tilt terms.
    /// </summary>
    private void ApplyGroundedForces(CubeMechLeg leg, Vector4 localInput, float deltaTime)
    {
        var force = Vector3.zero;
        var legData = leg.legData;
        var extraTorque = Vector3.zero;
        if (legData.IsGrounded())
        {
            var worldForcePoint = CalculateForcePoint(leg);

            var targetHeight = CalculateTargetHeight(leg);

            var heightDirection = CalculateHeightDirection(leg, targetHeight);

            force += CalculateHeightForce(leg, heightDirection);

            force += CalculateHeightDamping(leg, targetHeight);

            var extraLift = CalculateExtraLiftForce(leg, heightDirection);

            force += CalculateLandingForce(leg);

            if (!legData.holdsFixedHeight && !legData.moveForcesDisabled)
            {
                force += CalculateMoveForce(leg, localInput);

                force += CalculateBrakeForce(leg, localInput);

                force += CalculateAnchorForce(leg);

                force += CalculateMovingHeightForce(leg, heightDirection, targetHeight);
            }

            var torque = CalculateTurnDamping(leg, localInput);

            torque += CalculateTurnTorque(leg, localInput, deltaTime);

            rigidbody.AddTorque(CalculateTiltTorque(leg), ForceMode.Impulse);

            rigidbody.AddRelativeTorque(torque, ForceMode.VelocityChange);

            // 85% of the force acts at the clamped support point; the remaining 15% plus the extra
            // lift acts at the leg's own force point.
            rigidbody.AddForceAtPosition(force * 0.85f, worldForcePoint);

            rigidbody.AddForceAtPosition(force * 0.15f + extraLift, leg.forcePoint);

            rigidbody.AddTorque(extraTorque);
        }
    }

    /// <summary>
    /// Runs for each airborne leg, so the upright and turn torques add up across legs, each one
    /// scaled by forceShare inside the helpers.
    /// </summary>
    private void ApplyAirborneForces(CubeMechLeg leg, Vector4 localInput, float deltaTime)
    {
        var uprightTorque = CalculateUprightTorque();

        rigidbody.AddTorque(uprightTorque, ForceMode.Impulse);

        var torque = CalculateTurnTorque(leg, localInput, deltaTime);

        torque *= leg.movement.GetAirTurnScale();

        torque += CalculateTurnDamping(leg, localInput);

        rigidbody.AddRelativeTorque(torque, ForceMode.VelocityChange);

        // The long-jump push is added in every step until the leg's long jump ends.
        if (leg.legData.isLongJumping && !leg.legData.longJumpEnded)
        {
            rigidbody.AddForce(leg.legMovement.longJumpForce * forceShare * rootTransform.forward, ForceMode.VelocityChange);
        }
    }

    /// <summary>
    /// The target up mixes the blended ground normal, world up and a forward lean. tilt follows
    /// speedBlend with the sign of forward motion, clamped to -0.5..1, so reversing leans at most
    /// half as far; for example, speedBlend 1 while moving backward gives -0.5. Roll is measured
    /// about forward and pitch about right.
    /// </summary>
    private Vector3 CalculateTiltTorque(CubeMechLeg leg)
    {
        var forward = rootTransform.forward;

        var right = rootTransform.right;

        var left = -right;

        var direction = Math.Sign(Vector3.Dot(forward, rigidbody.velocity));

        var tilt = Mathf.Clamp(leg.legData.speedBlend * direction, -0.5f, 1f);

        var groundNormal = Vector3.Lerp(leg.legData.previousGroundNormal, leg.legData.groundNormal, leg.legData.speedBlend);

        var targetUp = groundNormal + Vector3.up + leg.tiltForce * tilt * forward;

        var forwardCross = Vector3.Cross(forward, targetUp);

        var rollAngle = SignedAngleRadians(left, forwardCross, forward);

        var rightCross = Vector3.Cross(right, targetUp);

        var pitchAngle = SignedAngleRadians(forward, rightCross, right);

        var rollTorque = CalculateCorrectionTorque(forward, rollAngle);

        var pitchTorque = CalculateCorrectionTorque(right, pitchAngle);

        return rollTorque + pitchTorque;
    }

    /// <summary>
    /// Applies the same roll and pitch correction as the tilt torque, but toward world up only.
    /// </summary>
    private Vector3 CalculateUprightTorque()
    {
        var forward = rootTransform.forward;

        var right = rootTransform.right;

        var left = -right;

        var up = Vector3.up;

        var forwardCross = Vector3.Cross(forward, up);

        var rollAngle = SignedAngleRadians(left, forwardCross, forward);

        var rightCross = Vector3.Cross(right, up);

        var pitchAngle = SignedAngleRadians(forward, rightCross, right);

        var rollTorque = CalculateCorrectionTorque(forward, rollAngle);

        var pitchTorque = CalculateCorrectionTorque(right, pitchAngle);
        return rollTorque + pitchTorque;
    }

    /// <summary>
    /// A proportional term on the angle minus 0.15 times the angular velocity along the axis,
    /// scaled by mass and forceShare. Example: 0.2 rad with a spin of 1 rad/s along the axis gives
    /// 0.05 times mass, before forceShare.
    /// </summary>
    private Vector3 CalculateCorrectionTorque(Vector3 axis, float angle)
    {
        var torque = angle * axis;
        var angularDamping = axis * Vector3.Dot(axis, rigidbody.angularVelocity);
        torque -= angularDamping * 0.15f;
        torque *= rigidbody.mass;
        torque *= forceShare;
        return torque;
    }

    /// <summary>
    /// Vector3.Angle gives unsigned degrees, so the sign comes from the cross product along axis,
    /// and the result is converted to radians. Mathf.Sign returns 1 for zero, so a degenerate cross
    /// product counts as positive.
    /// </summary>
    private static float SignedAngleRadians(Vector3 from, Vector3 to, Vector3 axis)
    {
        var angle = Vector3.Angle(from, to);
        var sign = Mathf.Sign(Vector3.Dot(axis, Vector3.Cross(from, to)));
        angle *= sign * 0.017453292f;
        return angle;
    }

    /// <summary>
    /// Moves the leg's force point toward the center of mass by at most supportRadius, then removes
    /// the offset along leg.up, which puts the point in the plane through the center of mass normal
    /// to leg.up. Example: a center 2 away with radius 0.5 moves the point 0.5 toward it. The
    /// result is also stored on the leg.
    /// </summary>
    private Vector3 CalculateForcePoint(CubeMechLeg leg)
    {
        Vector3 offset;
        var toCenter = rigidbody.worldCenterOfMass - leg.forcePoint;

        var radius = leg.supportRadius;

        if (toCenter.sqrMagnitude > radius * radius)
        {
            offset = toCenter.normalized * radius;
        }
        else
        {
            offset = toCenter;
        }
        var forcePoint = leg.forcePoint + offset;
        var fromCenter = forcePoint - rigidbody.worldCenterOfMass;
        forcePoint -= leg.up * Vector3.Dot(fromCenter, leg.up);
        leg.updatedForcePoint = forcePoint;
        return forcePoint;
    }

    /// <summary>
    /// Remaps input into each face's frame. Reflect and RotateAround work on Vector3, so for these
    /// four faces w is dropped and comes back as 0; other faces get moveInput unchanged. Example:
    /// Front turns (1,0,1,1) into (1,0,-1,0), and Back turns (1,0,1) into (-1,0,1).
    /// </summary>
    private Vector4 GetLocalMoveInput(CubeMechLeg leg)
    {
        var localInput = moveInput;
        switch (leg.legData.GetFace())
        {
            case CubeFace.Front:
                localInput = Vector3.Reflect(localInput, Vector3.forward);
                break;
            case CubeFace.Back:
                localInput = RotateAround(localInput, 180f, Vector3.up);
                localInput = Vector3.Reflect(localInput, Vector3.forward);
                break;
            case CubeFace.Left:
                localInput = RotateAround(localInput, -90f, Vector3.up);
                localInput = Vector3.Reflect(localInput, Vector3.right);
                break;
            case CubeFace.Right:
                localInput = RotateAround(localInput, 90f, Vector3.up);
                localInput = Vector3.Reflect(localInput, Vector3.right);
                break;
        }
        return localInput;
    }

    private static Vector3 RotateAround(Vector3 vector, float angle, Vector3 axis)
    {
        var rotation = Quaternion.AngleAxis(angle, axis);
        return rotation * vector;
    }

    /// <summary>
    /// Every axis collapses to its sign, so analog magnitude is lost; moveUpwards wins over
    /// moveDown, and strafeLeft wins over strafeRight.
    /// </summary>
    private void ReadInput()
    {
        if (inputData == null)
        {
            return;
        }
        moveInput = Vector4.zero;
        if (inputData.horizontalAxis > 0f)
        {
            moveInput.x = 1f;
        }
        else if (inputData.horizontalAxis < 0f)
        {
            moveInput.x = -1f;
        }
        else
        {
            moveInput.x = 0f;
        }
        if (inputData.moveUpwards)
        {
            moveInput.y = 1f;
        }
        else if (inputData.moveDown)
        {
            moveInput.y = -1f;
        }
        else
        {
            moveInput.y = 0f;
        }
        if (inputData.forwardAxis > 0f)
        {
            moveInput.z = 1f;
        }
        else if (inputData.forwardAxis < 0f)
        {
            moveInput.z = -1f;
        }
        else
        {
            moveInput.z = 0f;
        }
        if (inputData.strafeLeft)
        {
            moveInput.w = 1f;
        }
        else if (inputData.strafeRight)
        {
            moveInput.w = -1f;
        }
        else
        {
            moveInput.w = 0f;
        }
        // With local controls, reversing mirrors the turn input. For example, forwardAxis -0.3
        // with horizontalAxis 0.8 gives z -1 and x -1.
        if (useLocalControls && moveInput.z < -0.5f)
        {
            moveInput.x = -moveInput.x;
        }
    }

    /// <summary>
    /// Holding up past 0.1 s requests a full jump. Releasing after any hold requests a short jump
    /// if the legs can jump at that moment, and resets the hold time. While a launch is pending,
    /// neither branch runs and the pending flag is cleared instead.
    /// </summary>
    private void UpdateJumpInput()
    {
        if (moveInput.y > 0f && !jumpLaunchPending)
        {
            jumpHoldTime += Time.deltaTime;
            if (jumpHoldTime > 0.1f && CanJump())
            {
                jumpRequested = true;
                shortJumpRequested = false;
                return;
            }
        }
        else if (moveInput.y <= 0f && !jumpLaunchPending)
        {
            if (jumpHoldTime > 0f)
            {
                if (CanJump())
                {
                    shortJumpRequested = true;
                }
                jumpHoldTime = 0f;
                return;
            }
        }
        else
        {
            jumpLaunchPending = false;
        }
    }

    /// <summary>
    /// Requires every leg to be free to jump; an empty leg list returns true.
    /// </summary>
    private bool CanJump()
    {
        for (var i = 0; i < legs.Count; i++)
        {
            var legData = legs[i].legData;
            if (legData.IsJumping() || legData.holdsFixedHeight || legData.forcesDisabled || !legData.CanJump())
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Crouch height needs down input and a grounded leg; otherwise the ideal height applies.
    /// </summary>
    private void UpdateTargetHeight(CubeMechLeg leg)
    {
        var legData = leg.legData;
        if (moveInput.y < 0f && legData.IsGrounded())
        {
            legData.targetHeight = leg.movement.GetCrouchHeight();
            legData.isCrouching = true;
            return;
        }
        legData.targetHeight = leg.movement.GetIdealHeight();
        legData.isCrouching = false;
    }

    /// <summary>
    /// Planar components are -1, 0 or 1, so the 0.1 test means no x, z or w input at all. The
    /// anchor position is captured only on the transition into the anchored state.
    /// </summary>
    private void UpdateAnchor(CubeMechLeg leg)
    {
        var legData = leg.legData;
        var planarInput = moveInput;
        planarInput.y = 0f;
        if (!legData.isAnchored)
        {
            if (planarInput.sqrMagnitude < 0.1f && !ignoreAnchor)
            {
                legData.isAnchored = true;
                legData.anchorPosition = legData.footPosition;
            }
        }
        else if (planarInput.sqrMagnitude >= 0.1f || ignoreAnchor)
        {
            legData.isAnchored = false;
        }
    }

    /// <summary>
    /// Acts only when the leg is grounded, below crouch height minus half the height band, and
    /// moving down; the force removes that downward speed in one step. Example: crouch 0.6 and band
    /// 0.2 give a threshold of 0.5, and 2 m/s downward at deltaTime 0.02 gives 100 times mass
    /// upward, before forceShare.
    /// </summary>
    private Vector3 CalculateLandingForce(CubeMechLeg leg)
    {
        var force = Vector3.zero;
        var legData = leg.legData;
        var movement = leg.movement;
        var threshold = movement.GetCrouchHeight() - movement.GetHeightBand() * 0.5f;

        var downwardSpeed = Vector3.Dot(legData.velocity, leg.down);

        if (legData.IsGrounded() && legData.heightAboveGround < threshold && downwardSpeed > 0f)
        {
            force = downwardSpeed * inverseDeltaTime * rigidbody.mass * leg.up;
            force *= forceShare;
        }
        return force;
    }

    private static Vector3 CalculateHeightForce(CubeMechLeg leg, Vector3 direction)
    {
        var force = leg.movement.GetHeightForce() * direction;
        return force;
    }

    /// <summary>
    /// Adds half the height force only when the direction is exactly leg.up, which happens when the
    /// leg is at least a full band below target.
    /// </summary>
    private static Vector3 CalculateExtraLiftForce(CubeMechLeg leg, Vector3 direction)
    {
        var force = Vector3.zero;
        if (direction == leg.up)
        {
            force = leg.movement.GetHeightForce() * 0.5f * direction;
        }
        return force;
    }

    /// <summary>
    /// heightFactor is 1 at the target and falls linearly to 0 when the height is off by
    /// targetHeight or more; for example, target 1 at height 0.6 gives 0.6. The damping is clamped
    /// to averageMaxDampingForce and pushes against upward speed.
    /// </summary>
    private Vector3 CalculateHeightDamping(CubeMechLeg leg, float targetHeight)
    {
        var legData = leg.legData;
        var movement = leg.movement;
        var upwardSpeed = Vector3.Dot(legData.velocity, leg.up);
        var heightFactor = 1f - 1f / targetHeight * Mathf.Clamp(Mathf.Abs(legData.heightAboveGround - targetHeight), 0f, targetHeight);
        var damping = Mathf.Clamp(movement.GetHeightDamping() * upwardSpeed, -averageMaxDampingForce, averageMaxDampingForce);
        var force = damping * heightFactor * leg.down;
        return force;
    }

    /// <summary>
    /// Applies only when the height is more than 0.2 off target and the leg moves sideways faster
    /// than 0.1, scaled by speed over maxSpeed.
    /// </summary>
    private static Vector3 CalculateMovingHeightForce(CubeMechLeg leg, Vector3 direction, float targetHeight)
    {
        var force = Vector3.zero;
        var legData = leg.legData;
        var movement = leg.movement;
        var lateralSpeed = Vector3.Dot(legData.velocity, leg.right + leg.forward);
        if (Mathf.Abs(targetHeight - legData.heightAboveGround) > 0.2f && Mathf.Abs(lateralSpeed) > 0.1f)
        {
            var speedRatio = Mathf.Abs(lateralSpeed) / leg.maxSpeed;
            force = movement.GetMovingHeightForce() * speedRatio * direction;
        }
        return force;
    }

    /// <summary>
    /// Full up below the band, proportional inside it, zero at the target, and full down above it.
    /// Example: target 1, band 0.2 and height 0.9 give half of leg.up.
    /// </summary>
    private static Vector3 CalculateHeightDirection(CubeMechLeg leg, float targetHeight)
    {
        var legData = leg.legData;
        var movement = leg.movement;

        if (legData.heightAboveGround < targetHeight - movement.GetHeightBand())
        {
            return leg.up;
        }
        if (legData.heightAboveGround < targetHeight)
        {
            return leg.up * (targetHeight - legData.heightAboveGround) / movement.GetHeightBand();
        }
        if (legData.heightAboveGround > targetHeight + movement.GetHeightBand())
        {
            return leg.down;
        }
        if (!(legData.heightAboveGround > targetHeight))
        {
            return Vector3.zero;
        }

        return leg.down * (legData.heightAboveGround - targetHeight) / movement.GetHeightBand();
    }

    /// <summary>
    /// When world yaw speed exceeds the limit, the torque opposes the whole angular velocity at the
    /// average turn torque; otherwise input decides the torque. The result is multiplied by
    /// deltaTime and forceShare.
    /// </summary>
    private Vector3 CalculateTurnTorque(CubeMechLeg leg, Vector4 input, float deltaTime)
    {
        float arpAngle;
        var movement = leg.movement;

        float damping;
        if (useLocalControls)
        {
            damping = movement.GetMaxTurnSpeedLocal();
            arpAngle = averageLocalTurnTorque;
        }
        else
        {
            damping = movement.GetMaxTurnSpeedCamera();
            arpAngle = averageCameraTurnTorque;
        }

        Vector3 rotationForce;
        var yawSpeed = Vector3.Dot(rigidbody.angularVelocity, Vector3.up);
        if (Mathf.Abs(yawSpeed) > damping) 
        {
            rotationForce = rigidbody.angularVelocity.normalized * (arpAngle * -1f);
        }
        else 
        {
            rotationForce = CalculateTurnInput(input, arpAngle);
        }

        var torque = rotationForce * deltaTime;

        torque *= forceShare;
        return torque;
    }

    /// <summary>
    /// Camera turning also requires hasTurnedMoreThan(1f). A negative camera angle, or x above 0.1
    /// with local controls, turns about positive body up; with local controls turnAxis stays 0.
    /// </summary>
    private Vector3 CalculateTurnInput(Vector4 input, float torque)
    {
        var zero = Vector3.zero;
        var turnAxis = 0f;
        if (!useLocalControls)
        {
            turnAxis = inputProvider.getCameraTurnAngle();
        }
        if (useLocalControls || inputProvider.hasTurnedMoreThan(1f))
        {
            if (useLocalControls && input.x > 0.1f || turnAxis < 0f)
            {
                zero = rootTransform.up * torque;
            }
            else if (useLocalControls && input.x < -0.1f || turnAxis > 0f)
            {
                zero = -(rootTransform.up * torque);
            }
        }
        return zero;
    }

    /// <summary>
    /// Used only with local controls, a yaw speed above 0.01 and no horizontal input; it pulls yaw
    /// speed toward zero.
    /// </summary>
    private Vector3 CalculateTurnDamping(CubeMechLeg leg, Vector4 input)
    {
        var angularVelocity = rigidbody.angularVelocity;
        var yawSpeed = Vector3.Dot(rootTransform.up, angularVelocity);
        var zero = Vector3.zero;
        if (Mathf.Abs(yawSpeed) > 0.01f && useLocalControls)
        {
            zero = CalculateTurnDampingTorque(leg.movement, input, yawSpeed);
        }
        return zero;
    }

    private Vector3 CalculateTurnDampingTorque(LegMovementProfile movement, Vector4 input, float yawSpeed)
    {
        var zero = Vector3.zero;
        if (Mathf.Abs(input.x) < 0.1f)
        {
            zero = -yawSpeed * movement.GetTurnDamping() * movement.GetTurnDampingScale() * rootTransform.up;
        }
        return zero;
    }

    private Vector3 CalculateMoveForce(CubeMechLeg leg, Vector4 input)
    {
        var zero = Vector3.zero;
        if (useLocalControls)
        {
            zero = CalculateLocalMoveForce(leg, input);
        }
        else if (!useLocalControls)
        {
            zero = CalculateCameraMoveForce(leg, input);
        }
        return zero;
    }

    /// <summary>
    /// Local controls use z for forward and back and w for strafe, leaving x to turning. Forward
    /// input pushes along leg.back, and strafe always uses full force.
    /// </summary>
    private Vector3 CalculateLocalMoveForce(CubeMechLeg leg, Vector4 input)
    {
        var zero = Vector3.zero;
        if (input.z > 0.1f)
        {
            zero += ScaleMoveForce(leg, leg.back, averageMoveForce, Mathf.Abs(input.z));
        }
        else if (input.z < -0.1f)
        {
            zero += ScaleMoveForce(leg, leg.forward, averageMoveForce, Mathf.Abs(input.z));
        }
        if (input.w > 0.1f)
        {
            zero += ScaleMoveForce(leg, leg.left, averageMoveForce, 1f);
        }
        else if (input.w < -0.1f)
        {
            zero += ScaleMoveForce(leg, leg.right, averageMoveForce, 1f);
        }
        return zero;
    }

    /// <summary>
    /// Camera controls move along the flattened camera axes, with x strafing instead of turning.
    /// </summary>
    private Vector3 CalculateCameraMoveForce(CubeMechLeg leg, Vector4 input)
    {
        var zero = Vector3.zero;
        var cameraForward = inputProvider.getFlatCameraForward();
        var cameraRight = inputProvider.getFlatCameraRight();
        if (input.z > 0.1f)
        {
            zero += ScaleMoveForce(leg, cameraForward, averageMoveForce, Mathf.Abs(input.z));
        }
        else if (input.z < -0.1f)
        {
            zero += ScaleMoveForce(leg, -cameraForward, averageMoveForce, Mathf.Abs(input.z));
        }
        if (input.x > 0.1f)
        {
            zero += ScaleMoveForce(leg, cameraRight, averageMoveForce, Mathf.Abs(input.x));
        }
        else if (input.x < -0.1f)
        {
            zero += ScaleMoveForce(leg, -cameraRight, averageMoveForce, Mathf.Abs(input.x));
        }
        return zero;
    }

    /// <summary>
    /// Each axis without input gets a clamped damping force. Sideways braking needs both x and w
    /// idle and is skipped while the anchor is ignored.
    /// </summary>
    private Vector3 CalculateBrakeForce(CubeMechLeg leg, Vector4 input)
    {
        var zero = Vector3.zero;
        if (input.z < 0.1f && input.z > -0.1f)
        {
            zero += CalculateDampingForce(leg, leg.forward, leg.movement.GetBrakeDamping());
        }
        if (input.x < 0.1f && input.x > -0.1f && input.w < 0.1f && input.w > -0.1f && !ignoreAnchor)
        {
            zero += CalculateDampingForce(leg, leg.left, leg.movement.GetBrakeDamping());
        }
        return zero;
    }

    /// <summary>
    /// When the body's squared speed is below the leg's previous squared velocity, the force is
    /// scaled by DecelerationMultiplier.
    /// </summary>
    private Vector3 ScaleMoveForce(CubeMechLeg leg, Vector3 direction, float force, float scale)
    {
        var magnitude = force * scale;
        var vector = direction * magnitude;
        var speed = Math.Abs(rigidbody.velocity.sqrMagnitude);
        var isDecelerating = speed < Math.Abs(leg.legData.previousVelocity.sqrMagnitude);
        if (isDecelerating)
        {
            vector *= leg.DecelerationMultiplier;
        }
        return vector;
    }

    /// <summary>
    /// Opposes the velocity component along axis, clamped to averageMaxDampingForce.
    /// </summary>
    private Vector3 CalculateDampingForce(CubeMechLeg leg, Vector3 axis, float damping)
    {
        var speed = Vector3.Dot(leg.legData.velocity, axis);
        var dampingForce = Mathf.Clamp(damping * speed, -averageMaxDampingForce, averageMaxDampingForce);
        var vector = -axis * dampingForce;
        return vector;
    }

    /// <summary>
    /// Pulls the leg toward its anchor in its right-forward plane, with offsets divided by
    /// validLegRadius. Example: an anchor 0.5 to the right with radius 2 gives 0.25 times
    /// GetAnchorForce along right.
    /// </summary>
    private static Vector3 CalculateAnchorForce(CubeMechLeg leg)
    {
        var legData = leg.legData;
        var zero = Vector3.zero;
        if (legData.isAnchored)
        {
            var inverseRadius = 1f / leg.validLegRadius;
            var rightOffset = Vector3.Dot(leg.right, legData.anchorPosition - leg.position);
            var x = rightOffset * inverseRadius;
            var forwardOffset = Vector3.Dot(leg.forward, legData.anchorPosition - leg.position);
            var y = forwardOffset * inverseRadius;
            zero = (leg.right * x + leg.forward * y) * leg.movement.GetAnchorForce();
        }
        return zero;
    }

    /// <summary>
    /// Launches only when no leg is jumping, a request exists and every leg can jump. Because
    /// AdvanceLegs returns when there are no legs, the average below never divides by zero.
    /// </summary>
    private void UpdateJump(float deltaTime)
    {
        var anyJumping = false;
        var allCanJump = true;
        for (var i = 0; i < legs.Count; i++)
        {
            var cubeMechLeg = legs[i];
            anyJumping |= cubeMechLeg.legData.IsJumping();
            allCanJump &= cubeMechLeg.legData.CanJump();
        }
        if (!anyJumping)
        {
            if (jumpRequested || shortJumpRequested)
            {
                if (allCanJump)
                {
                    jumpLaunchPending = true;
                    var longJumpFactor = 1f;
                    float averageBlend = 0;
                    for (var j = 0; j < legs.Count; j++)
                    {
                        var cubeMechLeg2 = legs[j];
                        // Any leg with a long-jump factor of zero rules out a long jump.
                        longJumpFactor *= cubeMechLeg2.movement.GetLongJumpFactor();
                        averageBlend += cubeMechLeg2.legData.speedBlend;
                    }
                    var jumpHeight = averageJumpHeight;
                    averageBlend /= legs.Count;
                    var longJump = longJumpFactor > 0f && averageBlend > 0.8f && !shortJumpRequested;
                    if (longJump)
                    {
                        var forward = rigidbody.velocity;
                        forward.y = 0f;
                        forward.Normalize();
                        // normal is horizontal and perpendicular to body right. A long jump also
                        // needs the flat velocity within 60 degrees of it; zero horizontal
                        // velocity normalises to zero and fails the test.
                        var normal = Vector3.Cross(rootTransform.right, Vector3.up);
                        if (Vector3.Dot(forward, normal) < 0.5f)
                        {
                            longJump = false;
                        }
                    }
                    StartJump(longJump);
                    if (shortJumpRequested)
                    {
                        jumpHeight *= 0.5f;
                    }
                    var gravity = new Vector3(0f, -14.81f, 0f);
                    // Example: jumpHeight 2 gives sqrt(2*2*14.81), about 7.7; a short jump halves
                    // the height first.
                    var jumpSpeed = Mathf.Sqrt(2f * jumpHeight * gravity.magnitude);
                    // Bodies tilted less than 70 degrees from upright jump straight up; steeper
                    // ones jump along their own up.
                    var tiltAngle = Vector3.Angle(Vector3.down, -rootTransform.up);
                    if (tiltAngle < 70f)
                    {
                        rigidbody.AddForce(Vector3.up * jumpSpeed, ForceMode.VelocityChange);
                    }
                    else
                    {
                        rigidbody.AddForce(rootTransform.up * jumpSpeed, ForceMode.VelocityChange);
                    }

                    jumpRequested = false;
                    shortJumpRequested = false;
                    return;
                }
            }
        }
        else if (!jumpLaunchPending)
        {
            // Once the launch has been consumed, the countdown runs; after it expires, each
            // grounded leg leaves the jumping state on every step.
            jumpStateCountdown -= deltaTime;
            if (jumpStateCountdown <= 0f)
            {
                for (var k = 0; k < legs.Count; k++)
                {
                    var legData = legs[k].legData;
                    if (legData.IsGrounded())
                    {
                        legData.SetJumping(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resets the countdown to averageJumpStateTime; only legs with a positive longJumpForce take
    /// part in a long jump.
    /// </summary>
    private void StartJump(bool longJump)
    {
        jumpStateCountdown = averageJumpStateTime;
        for (var i = 0; i < legs.Count; i++)
        {
            var cubeMechLeg = legs[i];
            cubeMechLeg.legData.SetJumping(true);
            cubeMechLeg.legGraphics.joe = true;
            cubeMechLeg.legData.isLongJumping = (longJump && cubeMechLeg.legMovement.longJumpForce > 0f);
        }
    }

    /// <summary>
    /// Records lastGroundedTime while any leg is grounded. Otherwise, for the first 2 s in the air,
    /// it applies pitch and roll corrections and leaves yaw alone.
    /// </summary>
    private void StabilizeInAir(float deltaTime)
    {
        var anyGrounded = false;
        for (var i = 0; i < legs.Count; i++)
        {
            var legData = legs[i].legData;
            if (legData.IsGrounded())
            {
                anyGrounded = true;
                break;
            }
        }
        if (!anyGrounded && rigidbody != null)
        {
            var airTime = Time.realtimeSinceStartup - lastGroundedTime;
            if (airTime < 2f)
            {
                var zero = Vector3.zero;
                var angles = rootTransform.localRotation.eulerAngles;
                angles.y = 0f;
                // Euler angles arrive in 0..360 and are shifted to -180..180, so small tilts
                // either way stay small numbers.
                if (angles.x > 180f)
                {
                    angles.x -= 360f;
                }
                if (angles.z > 180f)
                {
                    angles.z -= 360f;
                }
                var localAngularVelocity = Quaternion.Inverse(rootTransform.rotation) * (rigidbody.angularVelocity * 57.29578f);
                localAngularVelocity.y = 0f;
                var targetAngles = -angles;
                var scale = Vector3.zero;
                var maxCorrection = 90f;
                // The correction limit fades linearly from 90 to 0 between 1 and 2 s of air time;
                // for example, 1.5 s gives 45. Because airTime stays below 2, the limit never
                // reaches 0, so the division below stays defined.
                if (airTime > 1f)
                {
                    maxCorrection *= 1f - Mathf.Clamp01((airTime - 1f) / 1f);
                }
                var scaleFactor = 60f / maxCorrection;
                var scaledVelocity = localAngularVelocity;
                for (var j = 0; j < 3; j++)
                {
                    if (j != 1)
                    {
                        scale[j] = scaleFactor;
                        scaledVelocity[j] *= scale[j];
                        // On each axis the correction opposes the current spin when the scaled
                        // spin exceeds the target angle. Otherwise its sign depends on whether the
                        // spin rate is below maxCorrection.
                        if (Mathf.Abs(scaledVelocity[j]) > targetAngles[j])
                        {
                            zero[j] = -maxCorrection * deltaTime * Mathf.Sign(localAngularVelocity[j]);
                        }
                        else
                        {
                            zero[j] = -maxCorrection * deltaTime * Mathf.Sign(Mathf.Abs(localAngularVelocity[j]) - maxCorrection);
                        }
                    }
                }
                // Degrees are converted to radians and applied as an angular velocity change in
                // local space.
                rigidbody.AddRelativeTorque(zero * 0.017453292f, ForceMode.VelocityChange);
            }
        }
        else
        {
            lastGroundedTime = Time.realtimeSinceStartup;
        }
    }
}
