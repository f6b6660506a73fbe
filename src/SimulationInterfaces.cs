/*
 * Declares simulation contracts that give systems read or read-write access to robot, vehicle,
 * weapon, camera and effect data, mostly through paired Get and Set methods or properties. Tuning
 * values and scene references such as Transform, Renderer and ParticleSystem are read through
 * them. A few expose Svelto.ECS dispatchers so listeners hear when a flag is set. IRobotNode is
 * the only contract here that returns its own type, letting one node hand back its parent and
 * root.
 */
using System.Collections.Generic;
using UnityEngine;

internal interface IUnitStatusView
{
    int GetHealth();
    int GetMaxHealth();
    bool IsAlive();
    void SetAlive(bool alive);
    /// <summary>
    /// Position comes back as a compact Byte3 here, while other contracts in this group use
    /// Vector3.
    /// </summary>
    Byte3 GetCubePosition();
}

internal interface IScoreProvider
{
    int GetScore();
}

internal interface IAnchorPointSource
{
    Vector3 GetAnchorPoint();
}

internal interface IToggleState
{
    bool IsEnabled();
    void SetEnabled(bool enabled);
}

internal interface IItemVisitor
{
    /// <summary>
    /// A visitor-style contract that receives one ItemSlot2 per call.
    /// </summary>
    void Visit(ItemSlot2 item);
}

internal interface ISphereRenderers
{
    Renderer sphereRenderer { get; }
    Renderer plateFxRenderer { get; }
}

internal interface IVolumeControl
{
    float GetVolume();
    void SetVolume(float volume);
}

internal interface ISoundEventSource
{
    string soundEvent { get; }
}

internal interface IEntityView
{
    /// <summary>
    /// InstanceCreated is the only writable member; Name, DescriptorHolder and ID are read-only.
    /// </summary>
    bool InstanceCreated { get; set; }
    string Name { get; }
    Svelto.ECS.IEntityDescriptorHolder DescriptorHolder { get; }
    int ID { get; }
}

internal interface ICameraSettings
{
    /// <summary>
    /// Each duration is paired with an AnimationCurve, and all members are read-only, so these
    /// settings cannot be changed through this contract.
    /// </summary>
    float pitch { get; }
    float distance { get; }
    float ratioAboveRobot { get; }
    float positionDuration { get; }
    AnimationCurve positionCurve { get; }
    float rotationDuration { get; }
    AnimationCurve rotationCurve { get; }
    Simulation.SimulationCamera controlScript { get; }
}

internal interface IPositionHolder
{
    Vector3 GetPosition();
    void SetPosition(Vector3 position);
}

internal interface IVehicleTuning
{
    float GetTopSpeed();
    void SetTopSpeed(float topSpeed);
    float GetAcceleration();
    void SetAcceleration(float acceleration);
}

internal interface IWheelTuning
{
    float GetFrontStiffness();
    void SetFrontStiffness(float stiffness);
    float GetRearStiffness();
    void SetRearStiffness(float stiffness);
    float GetFrontDamping();
    void SetFrontDamping(float damping);
    float GetRearDamping();
    void SetRearDamping(float damping);
}

internal interface IShipTuning
{
    float GetMaxSpeed();
    void SetMaxSpeed(float maxSpeed);
    float GetTurnRate();
    void SetTurnRate(float turnRate);
    float GetBrakeForce();
    void SetBrakeForce(float brakeForce);
    float GetBoostTime();
    void SetBoostTime(float boostTime);
    float GetDrag();
    void SetDrag(float drag);
}

internal interface ITargetingContext
{
    /// <summary>
    /// The aim is held four ways (point, ray, camera and transform), each with its own setter;
    /// nothing in this contract keeps them in step.
    /// </summary>
    Vector3 GetAimPoint();
    void SetAimPoint(Vector3 aimPoint);
    Ray GetAimRay();
    void SetAimRay(Ray aimRay);
    Camera GetAimCamera();
    void SetAimCamera(Camera aimCamera);
    Transform GetAimTransform();
    void SetAimTransform(Transform aimTransform);
}

internal interface IStoppable
{
    /// <summary>
    /// Both flags are writable, so whoever sets stopped must also write previousStoppedState; the
    /// contract does not copy one into the other.
    /// </summary>
    bool stopped { get; set; }
    bool previousStoppedState { get; set; }
}

internal interface IEffectPrefabs
{
    GameObject LocalPlayerEffectPrefab { get; }
    GameObject AllyEffectPrefab { get; }
    GameObject EnemyEffectPrefab { get; }
}

internal interface IWheelLoadHolder
{
    float wheelLoad { get; set; }
}

internal interface IHandlingTuning
{
    float maxTurnRateStoppedLight { get; set; }
    float maxTurnRateStoppedHeavy { get; set; }
    /// <summary>
    /// The light and heavy turn rates can be set, but fixedMaxTurnRateStopped is read-only.
    /// </summary>
    float fixedMaxTurnRateStopped { get; }
}

internal interface IDamageState
{
    float damagedHintDuration { get; }
    float lastDamagedTime { get; set; }
    bool isInsideBase { get; set; }
    /// <summary>
    /// Team numbers are read-only ints, while lastDamagedTime and isInsideBase can be written.
    /// </summary>
    int myTeam { get; }
    int enemyTeam { get; }
}

internal interface IEffectRoots
{
    GameObject GetExplosionObject();
    GameObject GetTrailObject();
    GameObject GetImpactObject();
    float GetLifetime();
}

internal interface ICameraEffects
{
    bool enableEffectsScripts { get; set; }
    GameObject cameraStunSoundObject { get; }
}

internal interface ITiltable
{
    Transform tiltPivot { get; }
}

internal interface ITeleportEffects
{
    GameObject teleportStartEffectAlly { get; }
    GameObject teleportTrailEffectAlly { get; }
    GameObject teleportGlowingCenterEffectAlly { get; }
    GameObject teleportEndEffectAlly { get; }
    GameObject teleportStartEffectEnemy { get; }
    GameObject teleportTrailEffectEnemy { get; }
    GameObject teleportGlowingCenterEffectEnemy { get; }
    GameObject teleportEndEffectEnemy { get; }
}

internal interface ITypedItem
{
    ItemCategory type { get; }
}

internal interface ICounters
{
    /// <summary>
    /// Only reads counts; neither value can be set through this contract.
    /// </summary>
    int GetCount();
    int GetMaxCount();
}

internal interface IFadeAwayComponent : Svelto.ES.Legacy.IComponent
{
    /// <summary>
    /// Only the current alpha can be written; the fade speed is read-only.
    /// </summary>
    float GetFadeAwaySpeed();
    float GetCurrentAlpha();
    void SetCurrentAlpha(float alpha);
}

internal interface IDirectionProvider
{
    Vector3 GetDirection();
    Vector3 GetPosition();
}

internal interface ICubeFactory : ICubeProvider
{
    /// <summary>
    /// Extends ICubeProvider with one method that builds a GameObject for a cube type, with
    /// isPreview passed through to the implementation.
    /// </summary>
    GameObject CreateCubeObject(CubeTypeID cubeType, bool isPreview);
}

internal interface IPlatformState
{
    Rigidbody rb { get; set; }
    Vector3 activePosition { get; set; }
    Vector3 inactivePosition { get; set; }
}

internal interface IRobotNode
{
    Bounds GetBounds();
    List<ContactPair> GetParts();
    /// <summary>
    /// Mass is returned as a double, while GetCost returns a float.
    /// </summary>
    double GetMass();
    bool IsVisited();
    /// <summary>
    /// The visited flag and the PathEdge state are both read-write, and ResetNode is declared
    /// beside them.
    /// </summary>
    void SetVisited(bool visited);
    bool IsLeaf();
    bool IsReady();
    IRobotNode GetRoot();
    float GetCost();
    PathEdge GetState();
    void SetState(PathEdge state);
    IRobotNode GetParent();
    void ResetNode();
}

internal interface IScalarProvider
{
    float GetScalar();
}

internal interface IScrollable
{
    float wheelScrollScale { get; }
}

internal interface IEffectSettings
{
    float GetScale();
    void SetScale(float scale);
    int GetCount();
    void SetCount(int count);
    int GetLevel();
    void SetLevel(int level);
    /// <summary>
    /// Scale, count and level can all be set, but the ParticleSystem array is exposed through a
    /// getter only.
    /// </summary>
    ParticleSystem[] GetParticleSystems();
}

internal interface IActivationState
{
    bool IsActive { get; }
}

internal interface IShieldAndHealthState
{
    bool IsShielded();
    void SetShielded(bool shielded);
    bool IsInvulnerable();
    void SetInvulnerable(bool invulnerable);
    float GetHealth();
    void SetHealth(float health);
}

internal interface IKeyboardInput : IComponentBase, Svelto.ES.Legacy.IComponent
{
    /// <summary>
    /// Key states come in as one Dictionary from KeyCode to bool.
    /// </summary>
    void SetKeyStates(Dictionary<KeyCode, bool> keyStates);
}

internal interface ICollisionChecker
{
    bool CanPlace(Vector3 position, Quaternion rotation, CubeTypeID cubeType);
}

internal interface IPingPrefabProvider : Svelto.ES.Legacy.IComponent
{
    GameObject GetPingPrefabOfType(Simulation.PingType pingType);
}

internal interface IRocketLauncherView
{
    GameObject GetMuzzleObject();
    GameObject GetLaunchObject();
    List<Transform> GetBarrelTransforms();
    int GetAmmoCount();
    void SetAmmoCount(int ammoCount);
    /// <summary>
    /// The ammo count can be written, while the reload object and hasRocketReloadAnim are
    /// read-only.
    /// </summary>
    GameObject rocketReloadObject { get; }
    bool hasRocketReloadAnim { get; }
}

internal interface IBuffSettings
{
    float buffStackExpireTime { get; set; }
    int buffDamagePerStack { get; set; }
    int buffMaxStacks { get; set; }
}

internal interface IAnchorSource
{
    Vector3 GetAnchor();
}

internal interface IBooleanPairState
{
    bool IsCollidable();
    void SetCollidable(bool collidable);
    bool IsInteractable();
    void SetInteractable(bool interactable);
}

internal interface IRadarState
{
    /// <summary>
    /// Radar activity is exposed as a DispatchOnChange&lt;bool&gt;, so listeners subscribe to it,
    /// while the remaining time is a plain float.
    /// </summary>
    Svelto.ECS.DispatchOnChange<bool> isRadarActive { get; }
    float radarRemainingTime { get; set; }
}

internal interface IForcePointSource
{
    Vector3 forcePointComponentTS { get; set; }
}

internal interface IFrictionProfile
{
    /// <summary>
    /// All three friction values are read-only.
    /// </summary>
    float angleWithMaxFriction { get; }
    float angleWithMinFriction { get; }
    float minFrictionScalar { get; }
}

internal interface ITrackScrollSource
{
    Simulation.TrackScrollItem trackScroll { get; }
}

internal interface ICubeTypeLookup
{
    bool TryGetCubeName(CubeTypeID cubeType, out string name);
    /// <summary>
    /// Two overloads exist: one hands the name back through an out parameter, the other takes only
    /// the cube type.
    /// </summary>
    bool TryGetCubeName(CubeTypeID cubeType);
}

internal interface IActiveState
{
    bool IsActive();
    void SetActive(bool active);
}

internal interface IFloatListProvider
{
    List<float> GetValues();
    bool IsValid();
}

internal interface IMotionState
{
    Vector3 GetVelocity();
    void SetVelocity(Vector3 velocity);
    float GetDrag();
    void SetDrag(float drag);
}

internal interface IRotationState
{
    /// <summary>
    /// All four rotation values are read-write; only angularVelocity is a Vector3.
    /// </summary>
    Vector3 angularVelocity { get; set; }
    float maxRotationAccelerationRad { get; set; }
    float maxRotationSpeedRad { get; set; }
    float initialRotationSpeedRad { get; set; }
}

internal interface IRotationHolder
{
    Quaternion currentRotation { get; set; }
}

internal interface IParticleView
{
    ParticleSystem mainParticleSystem { get; }
    ParticleSystem[] particleSystems { get; }
    Renderer mainParticleSystemRenderer { get; }
    int defaultCycleCount { get; }
}

internal interface IRangeState
{
    bool offScreen { get; }
    bool inRange { get; }
}

internal interface IBoolPairState
{
    bool IsOpen();
    void SetOpen(bool open);
    bool IsLocked();
    /// <summary>
    /// The setter is named SetLockedState, while its getter is IsLocked.
    /// </summary>
    void SetLockedState(bool locked);
}

internal interface IDamageModifiers
{
    /// <summary>
    /// damage is an int, while every other modifier here is a float.
    /// </summary>
    int damage { get; set; }
    float protoniumDamageScale { get; set; }
    float teamDamageBuff { get; set; }
    float customGameDamageMultiplier { get; set; }
    float cpuDamageBoost { get; set; }
    float campaignDifficultyFactor { get; set; }
    float powerUpgradeDamageMultiplier { get; set; }
}

internal interface ICubeValidator
{
    /// <summary>
    /// Placement and removal checks take a Mothership.GhostCube, while IsTypeAllowed takes only a
    /// CubeTypeID.
    /// </summary>
    bool IsPlaceable(Mothership.GhostCube ghostCube);
    bool IsTypeAllowed(CubeTypeID cubeType);
    bool IsRemovable(Mothership.GhostCube ghostCube);
}

internal interface ITranslationProfile
{
    int GetLevel();
    float GetSpeed();
    float GetDistance();
    TranslationCurve GetCurve();
    float GetDelay();
}

internal interface IWheelRig
{
    Transform suspensionTransform { get; }
    Transform wheelToRotateTransform { get; }
    Transform steeringNodeTransform { get; }
}

internal interface ILockSettings
{
    float lockTime { get; set; }
    float fullLockReleaseTime { get; set; }
    float changeLockTime { get; set; }
    /// <summary>
    /// The three times can be written, while lockOnConeDot, isLooseLock and notifyTargetOfLock are
    /// read-only.
    /// </summary>
    float lockOnConeDot { get; }
    bool isLooseLock { get; }
    bool notifyTargetOfLock { get; }
}

internal interface IVisibilityState
{
    /// <summary>
    /// Shown state is a DispatchOnChange&lt;bool&gt;, so listeners subscribe to it rather than
    /// reading a plain flag.
    /// </summary>
    Svelto.ECS.DispatchOnChange<bool> isShown { get; }
}
