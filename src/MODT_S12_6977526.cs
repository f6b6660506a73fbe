/// <summary>
/// Declares component contracts as interfaces, plus three plain data structs and one enum, with no
/// method bodies anywhere. State is exposed either as C# properties or as Get/Set method pairs.
/// Events are exposed either as Add/Remove handler method pairs or as Svelto dispatcher objects
/// that callers obtain from a getter. Several contracts derive from Svelto.ES.Legacy.IComponent or
/// from service and task interfaces, so implementers also take on those base members. Some tuning
/// contracts hold each value twice, in a Light and a Heavy variant.
/// </summary>
internal interface IPlayerValidator : Svelto.ES.Legacy.IComponent
{
    void Reset();
    void Start();
    void Stop();
    bool IsValid(int playerId);
}
/// <summary>
/// Only getters are exposed, so a holder of this contract can read the root transform, index, rates
/// and curves but cannot change any of them through it.
/// </summary>
internal interface ITransformSource
{
    UnityEngine.Transform GetRootTransform();
    int GetIndex();
    float GetForwardSpeed();
    float GetTurnRate();
    float GetLiftRate();
    TranslationCurve GetTranslationCurve();
    RotationCurve GetRotationCurve();
}
internal interface IReferencedGameObjects
{
    /// <summary>
    /// The property has only a getter, so the array reference cannot be replaced through this
    /// contract, but the elements of the returned array can still be overwritten, since C# arrays
    /// are mutable.
    /// </summary>
    UnityEngine.GameObject[] referencedGOs { get; }
}
/// <summary>
/// Uses paired Get/Set methods rather than properties, so each value is read and written by
/// separate calls.
/// </summary>
internal interface ViewComponent
{
    float GetSpeedScale();
    void SetSpeedScale(float value);
    int GetLevel();
    void SetLevel(int value);
    bool GetIsActive();
    void SetIsActive(bool value);
    bool GetIsVisible();
    void SetIsVisible(bool value);
}
internal interface IMothershipTopBarPresenter
{
    void SetBuildMode(Mothership.TopBarBuildMode buildMode);
    void SetTopBar(Mothership.TopBar topBar);
    void SetStyle(TopBarStyle style);
    void Refresh();
    /// <summary>
    /// Returns the top bar, the same type that SetTopBar takes.
    /// </summary>
    Mothership.TopBar GetTopBar();
}
internal interface IParticleHost
{
    UnityEngine.ParticleSystem particleSystem { get; }
}
/// <summary>
/// By its IAnswerOnComplete type argument, the completion answer of this service request is typed
/// as AltimeterSource. Because it is also a Svelto task, implementers must satisfy ITask and
/// IAbstractTask as well as provide Execute.
/// </summary>
internal interface LoadoutRequest : Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<AltimeterSource>, Svelto.Tasks.ITask, Svelto.Tasks.IAbstractTask
{
    void Execute();
}
internal interface IToggleState2
{
    bool GetIsOn();
    void SetIsOn(bool value);
}
internal interface ICosmeticPanelView
{
    /// <summary>
    /// Returns a DispatchOnChange rather than the DispatchOnSet used for the slot below. In Svelto
    /// the first notifies only when the assigned value differs from the current one, while the
    /// second notifies on every assignment.
    /// </summary>
    Svelto.ECS.DispatchOnChange<bool> ActiveChanged();
    Svelto.ECS.DispatchOnSet<Game.GUI.CosmeticActions.Shared.CosmeticActionSlot> SelectedSlotChanged();
    UnityEngine.GameObject RootObject();
}
internal interface IReadiness
{
    bool IsReady();
}
/// <summary>
/// A value type with public fields, so assigning or passing a StatChange copies all three fields,
/// and changes to the copy do not reach the original.
/// </summary>
internal struct StatChange
{
    public int PlayerId;
    public InGameStatId StatId;
    public int Value;
}
/// <summary>
/// The answer is a read-only dictionary from CubeTypeID to CubeType, and the request is also marked
/// shareable through IShareableRequest.
/// </summary>
internal interface IParameterOverrideRequest : Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<Svelto.DataStructures.ReadOnlyDictionary<CubeTypeID, CubeType>>, Svelto.ServiceLayer.IShareableRequest
{
    void Execute();
    /// <summary>
    /// Takes the override as a void call, so the caller gets no result back from setting it.
    /// </summary>
    void SetOverride(ParameterOverride parameterOverride);
}
internal interface IObjectPair
{
    UnityEngine.GameObject GetFirstObject();
    UnityEngine.GameObject GetSecondObject();
}
internal interface IPrefabFactory
{
    /// <summary>
    /// Lookup is keyed by System.Type; InstantiateFor uses the same kind of key and also takes the
    /// GameObject to parent the new view under.
    /// </summary>
    IComponentEditor Resolve(System.Type type);
    ComponentView InstantiateFor(System.Type type, UnityEngine.GameObject parent);
    /// <summary>
    /// FindChild and CreateChild both address a child by name under a given parent; only
    /// CreateChild is named as producing a new object.
    /// </summary>
    UnityEngine.GameObject FindChild(string name, UnityEngine.GameObject parent);
    UnityEngine.GameObject CreateChild(string name, UnityEngine.GameObject parent);
}
internal interface IAssetBundleHolder
{
    HeldAssetBundle bundle { get; set; }
}
internal interface IScreenFader
{
    /// <summary>
    /// Both properties are write-only, so a consumer cannot read back the fade direction or screen
    /// position it last set.
    /// </summary>
    bool fadeIn { set; }
    UnityEngine.Vector3 screenPosition { set; }
}
internal interface MachinePlacement
{
    float GetMinValue();
    void SetMinValue(float value);
    float GetMaxValue();
    void SetMaxValue(float value);
}
internal interface IRootProvider
{
    UnityEngine.GameObject GetRoot();
}
internal interface IVectorStore
{
    UnityEngine.Vector3 GetOrigin();
    void SetOrigin(UnityEngine.Vector3 value);
    UnityEngine.Vector3 GetTarget();
    void SetTarget(UnityEngine.Vector3 value);
    UnityEngine.Vector3 GetPivot();
    void SetPivot(UnityEngine.Vector3 value);
    UnityEngine.Vector3 GetScale();
    void SetScale(UnityEngine.Vector3 value);
}
internal struct StatLine
{
    public string KeyString;
    public string SuffixString;
    public string ValueString;
}
internal interface IWheelState
{
    Simulation.WheelColliderData wheelColliderData { get; }
    /// <summary>
    /// Unlike wheelColliderData, which is get-only, the thread-safe copy has a setter, so the whole
    /// value can be replaced through this contract.
    /// </summary>
    ThreadSafeWheelColliderData wheelColliderDataThreadSafe { get; set; }
    float travel { get; set; }
}
internal interface IDialogButtons
{
    /// <summary>
    /// Both dispatchers are get-only, so callers can use the dispatchers they are given but cannot
    /// swap them for new ones.
    /// </summary>
    Svelto.ECS.DispatchOnChange<bool> CancelButtonClick { get; }
    Svelto.ECS.DispatchOnChange<bool> ApplyButtonClick { get; }
}
internal interface ITargetRangeStatus
{
    /// <summary>
    /// Write-only flags: the contract lets callers push off-screen and in-range state but not query
    /// it.
    /// </summary>
    bool isOffScreen { set; }
    bool isInRange { set; }
}
internal interface ICaptureAnimationHost
{
    UnityEngine.Animator animator { get; }
    /// <summary>
    /// Trigger names are exposed as read-only strings next to the Animator they belong with.
    /// </summary>
    string captureCompletedTrigger { get; }
    string segmentCapturedTrigger { get; }
}
internal interface ITierHolder
{
    int tier { get; set; }
}
internal interface PlayerContext
{
    /// <summary>
    /// Each notification is exposed as an Add/Remove method pair instead of a C# event. Health and
    /// ammo handlers take one int, while level handlers take two.
    /// </summary>
    void AddOnHealthChanged(System.Action<int> handler);
    void RemoveOnHealthChanged(System.Action<int> handler);
    void AddOnAmmoChanged(System.Action<int> handler);
    void RemoveOnAmmoChanged(System.Action<int> handler);
    void AddOnLevelChanged(System.Action<int, int> handler);
    void RemoveOnLevelChanged(System.Action<int, int> handler);
    void SetCoordinates(int x, int y);
}
internal interface IRobotView
{
    UnityEngine.Animation animation { get; }
    UnityEngine.GameObject rootGameObject { get; }
    UnityEngine.Transform groundTransform { get; }
    UnityEngine.Transform robotTransform { get; }
    UnityEngine.GameObject robotVisibility { get; }
    float scaleFactor { get; }
    string audioEventForPlayer { get; }
    string audioEventForOthers { get; }
    Simulation.SpawnEffects.SpawnEffectsData spawnEffectsData { get; }
}
internal interface IWeighted
{
    float GetWeight();
    void SetWeight(float value);
}
internal interface IEventHandler
{
    /// <summary>
    /// Because data is typed object, a value-type payload is boxed, and the handler must cast it
    /// back to whatever type goes with the given eventId.
    /// </summary>
    void HandleEvent(HandledEventId eventId, object data);
}
internal interface IPlayerInfo
{
    int machineId { get; set; }
    int playerId { get; set; }
}
internal interface ScoreTracker
{
    /// <summary>
    /// Handlers receive an int and a bool per status change.
    /// </summary>
    void AddOnStatusChanged(System.Action<int, bool> handler);
    void RemoveOnStatusChanged(System.Action<int, bool> handler);
}
internal interface IEngineSpeed
{
    float rpm { get; set; }
}
internal interface ISpeedLimits
{
    float maxSpeedRatio { get; set; }
    /// <summary>
    /// Keeping a settable previous ratio beside the current one lets an implementation hold both
    /// the old and new speed ratio at once.
    /// </summary>
    float prevMaxSpeedRatio { get; set; }
}
/// <summary>
/// Every tuning value comes as a Light and Heavy pair, seven pairs in all, each readable and
/// writable.
/// </summary>
internal interface IMovementTuning
{
    float TimeGroundedAfterJumpLight { get; set; }
    float TimeGroundedAfterJumpHeavy { get; set; }
    float JumpHeightLight { get; set; }
    float JumpHeightHeavy { get; set; }
    float TurnAccelerationLight { get; set; }
    float TurnAccelerationHeavy { get; set; }
    float LegacyTurnAccelerationLight { get; set; }
    float LegacyTurnAccelerationHeavy { get; set; }
    float LongJumpSpeedScaleLight { get; set; }
    float LongJumpSpeedScaleHeavy { get; set; }
    float MaxLateralForceLight { get; set; }
    float MaxLateralForceHeavy { get; set; }
    float MaxDampingForceLight { get; set; }
    float MaxDampingForceHeavy { get; set; }
}
/// <summary>
/// Each parameter is a Get/Set method pair; all of them are floats except the center-of-mass
/// offset, which is a Vector3.
/// </summary>
internal interface HoverPhysicsParams
{
    float GetMaxForwardSpeed();
    void SetMaxForwardSpeed(float value);
    float GetMaxReverseSpeed();
    void SetMaxReverseSpeed(float value);
    float GetAcceleration();
    void SetAcceleration(float value);
    float GetBraking();
    void SetBraking(float value);
    float GetSteerRate();
    void SetSteerRate(float value);
    float GetSteerReturnRate();
    void SetSteerReturnRate(float value);
    float GetGrip();
    void SetGrip(float value);
    float GetSlipLimit();
    void SetSlipLimit(float value);
    float GetSuspensionStiffness();
    void SetSuspensionStiffness(float value);
    float GetSuspensionDamping();
    void SetSuspensionDamping(float value);
    float GetRollStiffness();
    void SetRollStiffness(float value);
    float GetAntiRollForce();
    void SetAntiRollForce(float value);
    float GetDownforce();
    void SetDownforce(float value);
    float GetBoostForce();
    void SetBoostForce(float value);
    float GetBoostDuration();
    void SetBoostDuration(float value);
    float GetBoostCooldown();
    void SetBoostCooldown(float value);
    float GetTractionControl();
    void SetTractionControl(float value);
    float GetEngineBrakeForce();
    void SetEngineBrakeForce(float value);
    float GetTorqueCurveScale();
    void SetTorqueCurveScale(float value);
    float GetFrictionLateral();
    void SetFrictionLateral(float value);
    float GetFrictionLongitudinal();
    void SetFrictionLongitudinal(float value);
    float GetWheelRadius();
    void SetWheelRadius(float value);
    float GetMinimumSpeed();
    void SetMinimumSpeed(float value);
    UnityEngine.Vector3 GetCenterOfMassOffset();
    void SetCenterOfMassOffset(UnityEngine.Vector3 value);
}
internal interface ITrailView
{
    UnityEngine.GameObject GetTrailRoot();
    UnityEngine.TrailRenderer GetTrailRenderer();
    float GetTrailWidth();
    void SetTrailWidth(float value);
    /// <summary>
    /// Trail time has a getter only, unlike width and emitting, which can both be set.
    /// </summary>
    float GetTrailTime();
    bool GetIsEmitting();
    void SetIsEmitting(bool value);
}
internal interface INameTagView
{
    void SetWarning(NameTagWarning warning);
    void Show();
    void Hide();
    UnityEngine.GameObject GetPlayerNameGameObject();
    UnityEngine.GameObject GetGameObject();
    UnityEngine.GameObject GetProgressGameObject();
    UnityEngine.GameObject GetLabelGameObject();
}
/// <summary>
/// Every member has an explicit value, so reordering the members does not change their numbers. The
/// values 3, 4 and 5 have no name, so casting those ints gives an unnamed HaxErrorCode.
/// default(HaxErrorCode) is STR_ERR_HAX_SPEED, because it is 0.
/// </summary>
internal enum HaxErrorCode
{
    STR_ERR_HAX_SPEED = 0,
    STR_ERR_HAX_EXCEPTION = 1,
    STR_ERR_HAX_TELEPORT = 2,
    STR_ERR_HAX_EAC_VIOLATION = 6,
    STR_ERR_HAX_AFK = 7,
    STR_ERR_HAX_FIRERANGE = 8,
    STR_ERR_HAX_FIREDAMAGE = 9,
    STR_ERR_HAX_FIRERATE = 10,
    STR_ERR_HAX_FIREPOSITION = 11,
    STR_ERR_INCORRECT_GAME_GUID = 12,
    STR_ERR_CUSTOM_STRING = 13,
    STR_ERR_TIMED_OUT = 14,
    STR_ERR_GAME_ENDED = 15
}
internal interface ITimer
{
    float GetElapsedTime();
}
internal interface ISortOrder
{
    int sortIndex { get; set; }
}
internal interface MachineConfig
{
    bool GetIsActive();
    void SetIsActive(bool value);
    float GetProgress();
    void SetProgress(float value);
    /// <summary>
    /// Both dispatchers carry the MachineConfig itself as the first type argument; the toggle
    /// dispatcher pairs it with ModeSettings and the value dispatcher pairs it with an int.
    /// </summary>
    Svelto.ECS.Legacy.Dispatcher<MachineConfig, ModeSettings> GetOnToggleDispatcher();
    Svelto.ECS.Legacy.Dispatcher<MachineConfig, int> GetOnValueDispatcher();
}
internal interface IButtonPressState
{
    Svelto.ECS.DispatchOnChange<bool> buttonPressed { get; }
}
internal interface IItemBonus
{
    float speedModifier { get; }
    /// <summary>
    /// speedModifier is read-only while minItemsModifier can be written.
    /// </summary>
    float minItemsModifier { get; set; }
}
/// <summary>
/// ICharacterInputListener already derives from IComponentBase and IComponent, so listing them
/// again adds nothing, and implementers must also provide HandleCharacterInput.
/// </summary>
internal interface IInputReceiver : ICharacterInputListener, IComponentBase, Svelto.ES.Legacy.IComponent
{
    void AddOnInput(System.Action<CharacterInput> handler);
    void RemoveOnInput(System.Action<CharacterInput> handler);
}
internal interface ISupportAnchor
{
    UnityEngine.GameObject supportParent { get; }
}
internal interface TeamBaseConfig
{
    int GetRuleCount();
    /// <summary>
    /// Try-style lookup: the out parameter must be assigned before the method returns, even when it
    /// returns false, so callers should check the bool before using configuration.
    /// </summary>
    bool ParticleTargetForRule(string ruleName, out EnginesGUI.ParticleConfiguration configuration);
}
internal interface IOpenable
{
    bool GetIsOpen();
    void SetIsOpen(bool value);
}
internal interface ISlopeAware
{
    float currentSlopeScalar { get; set; }
}
internal interface ICubeCatalog
{
    /// <summary>
    /// Existence and usability are separate queries here, so a caller can check HasCubeType or
    /// CanUseCubeType before asking for the entry.
    /// </summary>
    CubeCatalogEntry GetCubeType(CubeTypeID cubeTypeId);
    bool HasCubeType(CubeTypeID cubeTypeId);
    bool IsEmpty();
    bool CanUseCubeType(CubeTypeID cubeTypeId);
}
internal interface IMothershipPropHost
{
    bool GetIsLocked();
    BackgroundData GetBackgroundData();
    bool GetIsDisabled();
    void SetIsDisabled(bool value);
    void SetPropActivator(Mothership.MothershipPropActivator activator);
    /// <summary>
    /// Placement handlers receive a Byte3, a uint and a byte, while removal handlers receive only
    /// the Byte3 and uint.
    /// </summary>
    void AddOnPropPlaced(System.Action<Byte3, uint, byte> handler);
    void RemoveOnPropPlaced(System.Action<Byte3, uint, byte> handler);
    void AddOnPropRemoved(System.Action<Byte3, uint> handler);
    void RemoveOnPropRemoved(System.Action<Byte3, uint> handler);
}
internal interface IDualFloat
{
    float GetLeftValue();
    void SetLeftValue(float value);
    float GetRightValue();
    void SetRightValue(float value);
}
internal interface IWheelSpeedSource
{
    float wheelSpeed { get; set; }
}
internal interface IRewardPanelView
{
    UIGrid NextRewardsGrid { get; }
    UnityEngine.GameObject FreeRewardItem { get; }
    UnityEngine.GameObject DeluxeRewardItem { get; }
    /// <summary>
    /// Write-only: the label's active state can be set but not read through this contract.
    /// </summary>
    bool NextGradeRewardsLabelActive { set; }
}
internal interface IValueStore
{
    float GetValue();
    void SetValue(float value);
    /// <summary>
    /// The maximum can only be read, so this contract can change the current value but not its
    /// limit.
    /// </summary>
    float GetMaxValue();
}
internal interface IStateSource
{
    float GetRate();
    int GetCount();
    Svelto.ECS.DispatchOnSet<bool> GetStateChangedEvent();
}
/// <summary>
/// Like the movement tuning contract, each of the five quantities has a Light and a Heavy variant.
/// </summary>
internal interface RotorHandlingTuning
{
    float heightMaxChangeSpeedLight { get; set; }
    float heightMaxChangeSpeedHeavy { get; set; }
    float heightAccelerationLight { get; set; }
    float heightAccelerationHeavy { get; set; }
    float strafeAccelerationLight { get; set; }
    float strafeAccelerationHeavy { get; set; }
    float turnAccelerationLight { get; set; }
    float turnAccelerationHeavy { get; set; }
    float levelAccelerationLight { get; set; }
    float levelAccelerationHeavy { get; set; }
}
internal interface IStyleTarget
{
    void SetStyle(BattleEndState state);
}
internal interface NameProvider
{
    void AddOnReady(System.Action handler);
    void RemoveOnReady(System.Action handler);
    void Begin();
    void End();
}
internal interface ISkyFogHost
{
    EventSystem.DataStructures.FogGraphicsSettings fogGraphicsSettings { get; }
    UnityEngine.Renderer skyDomeRenderer { get; }
}
internal interface IAlignmentObserver : Svelto.ES.Legacy.IComponent
{
    void AlignmentRectifierStarted();
    void AlignmentRectifierEnded();
}
internal interface IWeaponController
{
    float GetRange();
    /// <summary>
    /// Returns a List, so the caller receives a mutable collection rather than a read-only view.
    /// </summary>
    System.Collections.Generic.List<HitTarget> GetTargets();
    int GetBurstCount();
    Simulation.Hardware.Weapons.TargetType GetTargetType();
    void Reset();
}
internal interface IWeaponConfig
{
    bool GetIsArmed();
    void SetIsArmed(bool value);
    int GetDamage();
    void SetDamage(int value);
    int GetFireRate();
    void SetFireRate(int value);
    Simulation.Hardware.Weapons.TargetType GetTargetType();
    void SetTargetType(Simulation.Hardware.Weapons.TargetType value);
    UnityEngine.Transform GetAimTransform();
    void SetAimTransform(UnityEngine.Transform value);
    UnityEngine.Vector3 GetAimOffset();
    void SetAimOffset(UnityEngine.Vector3 value);
    /// <summary>
    /// The collider list has a getter but no setter, so callers can work with the list they get
    /// back but cannot replace it.
    /// </summary>
    Svelto.DataStructures.FasterList<UnityEngine.Collider> GetColliders();
}
internal interface IGuiFactoryProvider
{
    System.Type guiElementFactoryType { get; }
}
internal interface ICooldown
{
    float GetCooldown();
    void SetCooldown(float value);
}
internal interface IOffsetState
{
    /// <summary>
    /// The compressed and extended offsets are read-only, while travel and localPosition can be
    /// written.
    /// </summary>
    UnityEngine.Vector3 compressedOffset { get; }
    UnityEngine.Vector3 extendedOffset { get; }
    float travel { get; set; }
    UnityEngine.Vector3 localPosition { get; set; }
}
internal interface ILabelPair
{
    string GetPrimaryLabel();
    string GetSecondaryLabel();
}
internal interface IParticleEmitter
{
    UnityEngine.ParticleSystem particleSys { get; }
    string soundToPlay { get; }
    /// <summary>
    /// previousParticleNumber is settable, which lets an implementation store a particle count
    /// between reads alongside the system itself.
    /// </summary>
    int previousParticleNumber { get; set; }
}
internal interface ISlipData
{
    float forwardSlip { get; set; }
    float sidewaysSlip { get; set; }
    UnityEngine.Vector3 sidewaysDir { get; set; }
}
internal interface PhysicsQueryBase
{
    Svelto.DataStructures.FasterList<UnityEngine.Collider> GetContacts();
    /// <summary>
    /// The contact list can be replaced wholesale through SetContacts, in addition to being read.
    /// </summary>
    void SetContacts(Svelto.DataStructures.FasterList<UnityEngine.Collider> contacts);
}
internal interface INetworkConnection
{
    void Receive(byte[] data);
    /// <summary>
    /// Takes the host as a string and the port as an int, plus a NetworkConfig; Receive accepts a
    /// raw byte array.
    /// </summary>
    void Connect(string host, int port, NetworkConfig config);
    void Disconnect();
}
internal interface IMaterialFader
{
    float GetMinAlpha();
    float GetMaxAlpha();
    void SetFadeAmount(float value);
    float GetFadeSpeed();
    float GetBlendWeight();
    void SetBlendWeight(float value);
    UnityEngine.Renderer GetPrimaryRenderer();
    UnityEngine.Renderer GetSecondaryRenderer();
    float GetGlowIntensity();
    float GetGlowRadius();
    void SetGlowIntensity(float value);
    float GetTintStrength();
    float GetTintFalloff();
    void SetTintStrength(float value);
    float GetShineLevel();
    float GetShineDecay();
    void SetShineLevel(float value);
    /// <summary>
    /// The three dispatchers share one signature, each with the fader itself as the first type
    /// argument and an int payload.
    /// </summary>
    Svelto.ECS.Legacy.Dispatcher<IMaterialFader, int> GetPrimaryDispatcher();
    Svelto.ECS.Legacy.Dispatcher<IMaterialFader, int> GetSecondaryDispatcher();
    Svelto.ECS.Legacy.Dispatcher<IMaterialFader, int> GetTertiaryDispatcher();
}
/// <summary>
/// A value type, so copying a RuleEntry copies its key, value, priority and enabled flag together.
/// </summary>
internal struct RuleEntry
{
    public string Key;
    public RuleEntryValue Value;
    public int Priority;
    public bool IsEnabled;
}
internal interface IPingSelector : Svelto.ES.Legacy.IComponent
{
    void SelectPingType(bool selected, Simulation.PingType pingType);
}
internal interface IRendererProvider
{
    UnityEngine.Renderer GetRenderer();
}
internal interface ICoroutineTask
{
    /// <summary>
    /// Completion and readiness are separate queries, and Cancel is offered alongside Start.
    /// </summary>
    bool IsComplete();
    System.Collections.IEnumerator GetRoutine();
    bool IsReady();
    void Start();
    void Cancel();
}
internal interface IInnerOuterValues
{
    float GetInnerValue();
    float GetOuterValue();
}
internal interface IRecoilSource
{
    float recoilForce { get; }
}
internal interface IRootGameObject
{
    UnityEngine.GameObject rootGO { get; }
}
internal interface IMovementFlags
{
    bool GetIsGrounded();
    void SetIsGrounded(bool value);
    bool GetIsBraking();
    void SetIsBraking(bool value);
}
internal interface TargetView2
{
    UnityEngine.Vector3 GetVelocity();
    void SetVelocity(UnityEngine.Vector3 value);
    UnityEngine.Vector3 GetAngularVelocity();
    void SetAngularVelocity(UnityEngine.Vector3 value);
    bool GetIsKinematic();
    void SetIsKinematic(bool value);
    UnityEngine.Rigidbody GetRigidbody();
    void SetRigidbody(UnityEngine.Rigidbody value);
    UnityEngine.Vector3 GetCentreOfMass();
    void SetCentreOfMass(UnityEngine.Vector3 value);
    float GetMass();
    void SetMass(float value);
}
/// <summary>
/// Derives from both IComponentBase and the Svelto legacy IComponent, so implementers satisfy both.
/// </summary>
internal interface ICharacterInputListener : IComponentBase, Svelto.ES.Legacy.IComponent
{
    void HandleCharacterInput(CharacterInput input);
}
internal interface IScoreSetter : IItemMessageHandler, IItemMessageHandlerBase
{
    void SetScore(int value);
    void SetLives(int value);
}
internal interface ComponentBase2
{
    string GetName();
    uint GetId();
    BlockGrid GetPrefab();
    ItemInfo GetSettings();
    /// <summary>
    /// A nullable uint id sits beside the plain uint from GetId, so this id can be absent while
    /// GetId always returns a value.
    /// </summary>
    System.Nullable<uint> GetNullableId();
    ItemEntry2[] GetItems();
    bool GetIsLocked();
    int[] GetTags();
    int[] GetLevels();
    int GetCount();
    void SetCount(int value);
    int GetIndex();
    void SetIndex(int value);
    bool GetIsEnabled();
}
internal interface TargetNotifierSource
{
    /// <summary>
    /// Enter and exit each have their own DispatchOnSet carrying the Collider involved.
    /// </summary>
    Svelto.ECS.DispatchOnSet<UnityEngine.Collider> GetOnEnter();
    Svelto.ECS.DispatchOnSet<UnityEngine.Collider> GetOnExit();
}
/// <summary>
/// Mode changes are reported through an Add/Remove handler pair that passes the new Mode, and
/// GetMode returns the current one.
/// </summary>
internal interface IModeMachine
{
    void AddOnModeChanged(System.Action<Mode> handler);
    void RemoveOnModeChanged(System.Action<Mode> handler);
    Mode GetMode();
    void Enter();
    void Exit();
    void Pause();
    void Resume();
    void Reset();
    void Start();
    void Stop();
}
/// <summary>
/// Every member is a getter or a bool query, so nothing can be changed through this contract.
/// </summary>
internal interface HealthComponent
{
    int GetMinCount();
    int GetMaxCount();
    int GetCurrentCount();
    bool GetIsDirty();
    bool GetIsPending();
    bool GetIsComplete();
    bool IsPowerUpgradable();
    bool IsAffectedByDifficulty();
    bool HasOwner();
    bool IsDetached();
    int GetTargetId();
    int GetPlayerId();
}
internal interface ForcePointComponent
{
    float forcePointScale { get; }
}
internal interface ProjectileParams
{
    int GetHealth();
    void SetHealth(int value);
    int GetStamina();
    void SetStamina(int value);
    int GetArmor();
    void SetArmor(int value);
    /// <summary>
    /// Coordinates use Byte3, the same type the prop placement handlers receive.
    /// </summary>
    Byte3 GetCoordinates();
    void SetCoordinates(Byte3 value);
    bool GetIsAlive();
    void SetIsAlive(bool value);
    bool GetIsDirtyState();
    void SetIsDirtyState(bool value);
    bool GetIsActive();
    void SetIsActive(bool value);
    bool UsesAltLayers();
    int GetCollisionMask();
    bool GetIgnoreFriendly();
    bool IsLocal();
    int GetOwnerId();
    int GetTeamId();
}
internal interface ITrickState
{
    bool isPlaying { get; set; }
    float lastSpinParam { get; set; }
    float lastTurnParam { get; set; }
    float lastLiftParam { get; set; }
    int maxLevelPlaying { get; set; }
    float cameraDistance { get; set; }
    UnityEngine.Vector3 previousForward { get; set; }
}
internal interface IScrollable2
{
    /// <summary>
    /// Unlike most dispatchers in these contracts, this one has a setter, so the dispatcher object
    /// itself can be replaced.
    /// </summary>
    Svelto.ECS.DispatchOnSet<UnityEngine.GameObject> scrollToGameObjectEvent { get; set; }
}
internal interface IWeaponAudio
{
    string noFireAudio { get; }
}
internal interface ILocalPlayer
{
    bool isLocal { get; }
}
internal interface IMinimap : Svelto.ES.Legacy.IComponent
{
    bool GetIsMinimapZoomed();
    bool GetIsPingContextActive();
    float GetZoomedMapFactor();
    float GetCloseTime();
    /// <summary>
    /// Half the map size is given both scaled and unscaled, so callers choose which one to use.
    /// </summary>
    float GetScaledHalfMapSize();
    float GetUnscaledHalfMapSize();
    bool GetCanPing();
    /// <summary>
    /// Returns a string name per ping type rather than an object.
    /// </summary>
    string GetPingIndicatorNameOfType(Simulation.PingType pingType);
    UnityEngine.Vector2 GetPixelOffset();
    UnityEngine.Texture2D GetDefaultMouseCursor();
    UnityEngine.Texture2D GetPingMouseCursor();
    void SetIsPingContextActive(bool value);
    void SetCanPing(bool value);
    void ToggleMinimap();
}
internal interface ISuspension
{
    Simulation.TrackSuspensionItem[] suspensionItems { get; }
}
internal interface ILabelHolder
{
    UnityEngine.GameObject gameObject { get; }
    UILabel label { get; }
}
internal interface IDistanceState
{
    /// <summary>
    /// Both the previous centre of mass and the distance are settable, so an implementation can
    /// store the last position alongside the distance value.
    /// </summary>
    UnityEngine.Vector3 peviousCentreOfMass { get; set; }
    float distance { get; set; }
}
internal interface ICubeFaces
{
    CubeFace GetNorthFace();
    CubeFace GetSouthFace();
    CubeFace GetTopFace();
}
internal interface ISteering
{
    bool steerable { get; set; }
    float maxSteeringReduction { get; set; }
    float maxSteeringAngle { get; set; }
    /// <summary>
    /// The keyboard variants are read-only, while their general counterparts above can be set.
    /// </summary>
    float maxSteeringReductionKeyboard { get; }
    float maxSteeringAngleKeyboard { get; }
    float currentSteeringAngle { get; set; }
    bool steeringStraight { get; set; }
    float maxSteeringMultiplier { get; set; }
    float fixedSteeringSpeed { get; }
}
internal interface ISpriteRules
{
    int GetRuleCount();
    /// <summary>
    /// Follows the same try-style shape as ParticleTargetForRule: callers should use spriteName
    /// only when the method returns true.
    /// </summary>
    bool SpriteTargetForRule(string ruleName, out string spriteName);
}
internal interface IDelayable
{
    float GetDelay();
    void SetDelay(float value);
}
internal interface IEnabledNotifier
{
    /// <summary>
    /// Returns a DispatchOnSet, so by Svelto's rules listeners are notified on every assignment of
    /// the enabled flag, even when the value does not change.
    /// </summary>
    Svelto.ECS.DispatchOnSet<bool> GetEnabledChangedEvent();
}
