/*
 * Spawns an AI-controlled machine from a prepared BaseSlot, and Configure must run before Execute.
 * Unless registration is skipped, Execute hides the machine object and registers it as a Player
 * target. It then builds the machine's ECS entity from a long list of implementors and initializes
 * its weapon view. Without the skip, it finally activates the machine, registers the player with
 * the weapon registry, enqueues a lobby-joined event and broadcasts the join. One WeaponRaycast
 * instance is shared by the behavior tree, the aim calculator and the entity.
 */
using Simulation.AI;
using Simulation.Hardware.Weapons;
using Simulation.SinglePlayer;
using Svelto.DataStructures;
using Svelto.ECS;
using UnityEngine;

sealed class SpawnEnemyCommand : Svelto.Command.ICommand
{
    [Svelto.IoC.Inject] private IWeaponRegistry weaponRegistry { get; set; }
    [Svelto.IoC.Inject] private WeaponViewInitializer viewInitializer { get; set; }
    [Svelto.IoC.Inject] private IEntityFactory entityFactory { get; set; }
    [Svelto.IoC.Inject] private TargetRegistry targetRegistry { get; set; }
    [Svelto.IoC.Inject] private TargetGameObjectRegistry targetGameObjectRegistry { get; set; }
    [Svelto.IoC.Inject] private EventQueue eventQueue { get; set; }
    [Svelto.IoC.Inject] private BaseActivationService activationService { get; set; }
    [Svelto.IoC.Inject] private ConfigData configData { get; set; }
    [Svelto.IoC.Inject] private EnvironmentSet environmentSet { get; set; }
    [Svelto.IoC.Inject] private EventBroadcasterService eventBroadcaster { get; set; }
    [Svelto.IoC.Inject] private TargetAnchors targetAnchors { get; set; }

    /// <summary>
    /// All spawn settings are copied in by Configure and read only by Execute and its helpers.
    /// </summary>
    BaseSlot _slot;
    bool _isAlly;
    bool _spawnGroupFlag;
    bool _skipRegistration;
    float _speed;
    float _turnSpeed;
    int _spawnGroup;
    int _playerId;
    int _teamId;
    string _playerName;

    /// <summary>
    /// Stores the arguments without checks. A negative spawnGroup means no spawn-group components
    /// are added, and skipRegistration limits Execute to building the entity and initializing its
    /// view.
    /// </summary>
    public void Configure(int playerId, int teamId, string playerName, BaseSlot slot, float speed, float turnSpeed, bool isAlly, int spawnGroup, bool spawnGroupFlag, bool skipRegistration)
    {
        _playerId = playerId;
        _teamId = teamId;
        _playerName = playerName;
        _slot = slot;
        _speed = speed;
        _turnSpeed = turnSpeed;
        _isAlly = isAlly;
        _spawnGroup = spawnGroup;
        _spawnGroupFlag = spawnGroupFlag;
        _skipRegistration = skipRegistration;
    }

    public void Execute()
    {
        // Targets are registered before the entity is built. With skipRegistration the machine
        // object is neither hidden here nor passed to activationService.
        if (_skipRegistration == false)
        {
            _slot.machineObject.SetActive(false);
            RegisterTargets();
        }

        BuildEntity();

        // Runs whether or not registration was skipped, with !_isAlly among its flags.
        viewInitializer.Initialize(_slot, _playerId, _teamId, _slot.machineId, true, false, !_isAlly, true);

        if (_skipRegistration)
            return;

        // Activation, weapon registration, the lobby-joined event and the broadcast happen only
        // for registered spawns, after the entity and its view exist.
        activationService.Activate(!_isAlly, _slot.machineObject);
        weaponRegistry.Register(_playerId, _playerName);

        LobbyJoinedArgs joinedArgs = new LobbyJoinedArgs(_playerId, _slot.machineId, false, _isAlly, _slot, true);
        eventQueue.Enqueue(joinedArgs);

        eventBroadcaster.Broadcast(_playerName, _playerId, false, _isAlly);
    }

    /// <summary>
    /// Registers the slot under TargetType.Player with six registries, each keyed by the machine
    /// id; environmentSet also records the player id.
    /// </summary>
    void RegisterTargets()
    {
        int machineId = _slot.machineId;

        environmentSet.Register(TargetType.Player, _playerId, machineId);
        targetGameObjectRegistry.Register(TargetType.Player, machineId, _slot.machineObject);
        targetAnchors.Register(TargetType.Player, machineId, _slot.rigidbody);
        targetRegistry.RegisterWeapon(TargetType.Player, machineId, _slot.targets.weaponTarget);
        targetRegistry.RegisterProjectile(TargetType.Player, machineId, _slot.targets.projectileTarget);
        configData.Register(TargetType.Player, machineId, _slot.machineMap);
    }

    void BuildEntity()
    {
        GameObject machineObject = _slot.machineObject;
        int machineId = _slot.machineId;
        Rigidbody rigidbody = _slot.rigidbody;

        // Names the rigidbody's object with a looked-up prefix followed by the machine id, so
        // machine 7 gets a name ending in "7".
        rigidbody.gameObject.name = StringLookup.Get(115443716) + machineId;

        // This single instance goes to the behavior tree's globals, the AimCalculator and the
        // implementor list, so all three see the same raycast.
        WeaponRaycast raycast = new WeaponRaycast();

        // The behavior tree is attached to the machine object, and its data is loaded before its
        // global variables are set.
        AIEnemyBehaviorTreeImplementor behaviorTree = machineObject.AddComponent<AIEnemyBehaviorTreeImplementor>();
        behaviorTree.LoadData();
        behaviorTree.SetBehaviorGlobalVariables(raycast);

        AIGameObjectMovementData movementData = new AIGameObjectMovementData();
        movementData.SetPlayerId(_playerId);
        movementData.SetPlayerName(_playerName);
        movementData.SetTeamId(_teamId);

        AIInputWrapper inputWrapper = _slot.input as AIInputWrapper;
        MotionState motion = _slot.motion;

        // Bounds are the center plus and minus half of motion.position, with motion.direction as
        // the center; the radius uses only the horizontal half extents. For position (4,2,6) and
        // direction (1,0,1): half is (2,1,3), bounds are (-1,-1,-2) and (3,1,4), and the radius is
        // √(4+9) ≈ 3.61.
        Vector3 halfExtents = motion.position * 0.5f;
        Vector3 center = motion.direction;
        Vector3[] bounds = new Vector3[] { center - halfExtents, center + halfExtents };
        // Zeroing y after the array is built leaves the bounds unchanged, since Vector3 is a value
        // type and the array holds copies.
        halfExtents.y = 0f;
        float radius = halfExtents.magnitude;

        movementData.SetRigidbody(rigidbody);
        movementData.SetRadius(radius);
        movementData.SetSpeed(_speed);
        movementData.SetTurnSpeed(_turnSpeed);
        movementData.SetBounds(bounds);
        movementData.SetGameObject(machineObject);

        AIWeaponShootingFeedbackComponent shootingFeedback = new AIWeaponShootingFeedbackComponent();

        // Marked as AI and not owner, with the spawning player and machine recorded as its owner.
        WeaponEntityState entityState = new WeaponEntityState();
        entityState.SetIsOwner(false);
        entityState.SetIsAI(true);
        entityState.SetOwner(_playerId, machineId);

        WeaponConfig weaponConfig = new WeaponConfig(_slot.input);
        WeaponOrderSimulationHolder orderSimulation = new WeaponOrderSimulationHolder(_slot.orderSimulation);
        AssistBonusComponent assistBonus = new AssistBonusComponent();
        MachineIdComponent machineIdComponent = new MachineIdComponent(machineId);
        AIMachineStateComponent machineState = new AIMachineStateComponent();
        AITargetingComponent targeting = new AITargetingComponent();
        AIPathComponent path = new AIPathComponent();
        MachineOwnerComponent owner = new MachineOwnerComponent(_playerId, _teamId, machineId);

        movementData.SetMuzzleTransform(motion.muzzleTransform);

        WeaponViewHolder viewHolder = new WeaponViewHolder(motion.targetTransform.gameObject);
        WeaponIdentity weaponIdentity = new WeaponIdentity(machineId);

        MachineIdentity machineIdentity = new MachineIdentity(machineId);
        machineIdentity.isAIControlled.value = true;

        MuzzleState muzzleState = new MuzzleState();
        WeaponEffectComponent effect = new WeaponEffectComponent();
        WeaponDamageComponent damage = new WeaponDamageComponent();
        WeaponTeamComponent team = new WeaponTeamComponent(machineId);
        MachineMapComponent machineMap = new MachineMapComponent() { machineMap = _slot.machineMap };
        MachineStatusComponent status = new MachineStatusComponent();
        MachineVisibilityComponent visibility = new MachineVisibilityComponent();
        WeaponFireState fireState = new WeaponFireState();
        // Both components take the rigidbody with motion.direction and motion.position; the barrel
        // also takes the rigidbody's parent object, so the rigidbody must have a parent.
        WeaponTransformComponent transformComponent = new WeaponTransformComponent(rigidbody, motion.direction, motion.position, _slot.pivot);
        WeaponBarrelComponent barrel = new WeaponBarrelComponent(rigidbody, rigidbody.transform.parent.gameObject, motion.direction, motion.position);
        AimComponent aim = new AimComponent(new AimCalculator(motion, raycast));

        // Every implementor for the entity goes into one list, which is handed to the entity
        // factory as an array; the slot's own input, primary and secondary implementors are
        // included.
        FasterList<object> implementors = new FasterList<object>();
        implementors.Add(behaviorTree);
        implementors.Add(new WeaponAimState());
        implementors.Add(new WeaponPhysicsComponent(rigidbody));
        implementors.Add(entityState);
        implementors.Add(new WeaponSlotComponent(_teamId));
        implementors.Add(weaponConfig);
        implementors.Add(owner);
        implementors.Add(movementData);
        implementors.Add(assistBonus);
        implementors.Add(machineIdComponent);
        implementors.Add(machineState);
        implementors.Add(targeting);
        implementors.Add(inputWrapper);
        implementors.Add(shootingFeedback);
        implementors.Add(new AIShootingComponent());
        implementors.Add(path);
        implementors.Add(viewHolder);
        implementors.Add(weaponIdentity);
        implementors.Add(new MachineDeathComponent());
        implementors.Add(machineIdentity);
        implementors.Add(muzzleState);
        implementors.Add(damage);
        implementors.Add(team);
        implementors.Add(raycast);
        implementors.Add(orderSimulation);
        implementors.Add(effect);
        implementors.Add(machineMap);
        implementors.Add(status);
        implementors.Add(visibility);
        implementors.Add(fireState);
        implementors.Add(new WeaponHitComponent());
        implementors.Add(_slot.primaryImplementor);
        implementors.Add(transformComponent);
        implementors.Add(_slot.secondaryImplementor);
        implementors.Add(barrel);
        implementors.Add(new WeaponSoundComponent(true));
        implementors.Add(new MachineEffectsComponent(machineId));
        implementors.Add(new MachineSpotComponent());
        implementors.Add(new MachineCloakComponent());
        implementors.Add(new MachineTauntComponent());
        implementors.Add(new NavMeshTypeDataImplementor(NavMeshAgentType.GroundUnit, NavMeshAreaType.Ground));
        implementors.Add(new VerticalInputComponent());
        implementors.Add(new WeaponReloadState());
        implementors.Add(new WeaponAmmoComponent());
        implementors.Add(new WeaponScopeComponent());
        implementors.Add(new ColliderBuffer());
        implementors.Add(aim);
        implementors.Add(new SelectedWeaponComponent(machineId));

        FasterList<IEntityViewBuilder> entityViewBuilders = new FasterList<IEntityViewBuilder>();

        // These helpers may add implementors and extra entity view builders for the slot and for
        // the current game mode.
        WeaponEntityAssembler.AddSlotComponents(_slot, implementors, entityViewBuilders, false);
        WeaponEntityAssembler.AddGameModeComponents(GameModeService.GetGameModeType(), implementors, entityViewBuilders, false);

        // A spawn group of zero or more adds the group and flag components with their views, plus
        // a BotView; a negative group adds none of them.
        if (_spawnGroup >= 0)
        {
            implementors.Add(new SpawnGroupComponent(_spawnGroup));
            entityViewBuilders.Add(new EntityViewBuilder<SpawnGroupEntityView>());
            implementors.Add(new SpawnGroupFlagComponent(_spawnGroupFlag));
            entityViewBuilders.Add(new EntityViewBuilder<SpawnGroupFlagEntityView>());
            entityViewBuilders.Add(new EntityViewBuilder<BotView>());
        }

        // Any extra builders are combined with AIMachineEntityDescriptor through a dynamic
        // descriptor; with none, the static descriptor is used alone.
        if (entityViewBuilders.Count != 0)
        {
            DynamicEntityDescriptorInfo<AIMachineEntityDescriptor> descriptorInfo = new DynamicEntityDescriptorInfo<AIMachineEntityDescriptor>(entityViewBuilders);
            entityFactory.BuildEntity(machineId, descriptorInfo, implementors.ToArray());
        }
        else
        {
            entityFactory.BuildEntity<AIMachineEntityDescriptor>(machineId, implementors.ToArray());
        }
    }
}
