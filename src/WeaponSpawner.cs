/// <summary>
/// Spawns a player's weapon machine: it takes the player's slot from the directory, builds its ECS
/// entity and initializes its views. Unless told to skip, it also registers the machine with the
/// target, environment, config and modifier registries, activates it and announces the spawn.
/// SpawnWeapon is the entry point and fixes the order, with BuildWeaponEntity running first and
/// attaching a RemoteMachineTicker to the slot's rigidbody before the entity is built. All
/// collaborators arrive as private properties marked with Svelto's InjectAttribute, so the injector
/// must fill them before SpawnWeapon is called.
/// </summary>
internal class WeaponSpawner
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private PlayerSession playerSession;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private IPlayerDirectory playerDirectory;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private IWeaponRegistry weaponRegistry;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private WeaponViewInitializer viewInitializer;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Svelto.Command.ICommandFactory commandFactory;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Svelto.ECS.IEntityFactory entityFactory;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private Svelto.Factories.IGameObjectFactory gameObjectFactory;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private TargetRegistry targetRegistry;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private TargetGameObjectRegistry targetGameObjectRegistry;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private EventQueue eventQueue;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private BaseActivationService activationService;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private MachineTickerRegistry machineTickerRegistry;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private WeaponModifierRegistry modifierRegistry;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private ConfigData configData;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private EnvironmentSet environmentSet;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private EventBroadcasterService eventBroadcasterService;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private WeaponTickerService tickerService;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private TargetAnchors targetAnchors;

    protected void SpawnWeapon(int machineId, int ownerId, string playerName, bool teamFlag, bool skipRegistration)
    {
        Utility.Console.Log("OnRemotePlayerSpawned: " + machineId);

        // Looks the slot up by player name; the rest of the method reads the machine object,
        // entity id, rigidbody and settings from it.
        BaseSlot slot = PlayerDirectoryService.GetSlot(playerName);
        // Appends the id to the machine's GameObject name, so machine "Tank" with id 7 becomes
        // "Tank machineId: 7"; each call appends again.
        slot.machineObject.name = slot.machineObject.name + " machineId: " + machineId;

        // Built before the view initializer and registrations run, so the entity under
        // slot.entityId exists before any of them.
        BuildWeaponEntity(machineId, slot, ownerId);

        // Both sides are compared as long: with ownerId 42 and a session user id of 42, the
        // machine is local.
        bool isLocalPlayer = ownerId == (long) (ulong) Session.GetUserId();
        // The seventh argument is true for every machine that is not the local player's.
        ViewInitializer.Initialize(slot, machineId, ownerId, slot.entityId, teamFlag, false, !isLocalPlayer, false);

        // With skipRegistration set, the machine gets its entity and views only: no target or
        // weapon registration, activation, lobby event or broadcast.
        if (!skipRegistration)
        {
            RegisterTargets(machineId, slot);
            WeaponRegistry.Register(machineId, playerName);

            // The machine object is switched off before it is handed to ActivationService, along
            // with whether it belongs to another player.
            slot.machineObject.SetActive(false);
            ActivationService.Activate(!isLocalPlayer, slot.machineObject);

            // Queued after activation is requested, carrying the machine and entity ids, the slot,
            // the team flag and whether the player is local.
            LobbyJoinedArgs joinedArgs = new LobbyJoinedArgs(machineId, slot.entityId, false, isLocalPlayer, slot, teamFlag);
            Events.Enqueue(joinedArgs);

            // Broadcast last, after the lobby event is queued.
            BroadcasterService.BroadcastPlayerSpawned(playerName, machineId, false, isLocalPlayer);
        }
    }

    /// <summary>
    /// Injected by the Svelto container through InjectAttribute; SpawnWeapon reads the session user
    /// id from it to tell the local player's machine from the others.
    /// </summary>
    [Svelto.IoC.InjectAttribute]
    private PlayerSession Session
    {
        get { return playerSession; }
        set { playerSession = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private IPlayerDirectory PlayerDirectoryService
    {
        get { return playerDirectory; }
        set { playerDirectory = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private IWeaponRegistry WeaponRegistry
    {
        get { return weaponRegistry; }
        set { weaponRegistry = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private WeaponViewInitializer ViewInitializer
    {
        get { return viewInitializer; }
        set { viewInitializer = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private Svelto.Command.ICommandFactory CommandFactory
    {
        get { return commandFactory; }
        set { commandFactory = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private Svelto.ECS.IEntityFactory EntityFactory
    {
        get { return entityFactory; }
        set { entityFactory = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private Svelto.Factories.IGameObjectFactory GameObjectFactory
    {
        get { return gameObjectFactory; }
        set { gameObjectFactory = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private TargetRegistry Targets
    {
        get { return targetRegistry; }
        set { targetRegistry = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private TargetGameObjectRegistry TargetGameObjects
    {
        get { return targetGameObjectRegistry; }
        set { targetGameObjectRegistry = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private EventQueue Events
    {
        get { return eventQueue; }
        set { eventQueue = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private BaseActivationService ActivationService
    {
        get { return activationService; }
        set { activationService = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private MachineTickerRegistry TickerRegistry
    {
        get { return machineTickerRegistry; }
        set { machineTickerRegistry = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private WeaponModifierRegistry ModifierRegistry
    {
        get { return modifierRegistry; }
        set { modifierRegistry = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private ConfigData Configs
    {
        get { return configData; }
        set { configData = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private EnvironmentSet Environment
    {
        get { return environmentSet; }
        set { environmentSet = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private EventBroadcasterService BroadcasterService
    {
        get { return eventBroadcasterService; }
        set { eventBroadcasterService = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private WeaponTickerService TickerService
    {
        get { return tickerService; }
        set { tickerService = value; }
    }

    [Svelto.IoC.InjectAttribute]
    private TargetAnchors Anchors
    {
        get { return targetAnchors; }
        set { targetAnchors = value; }
    }

    /// <summary>
    /// Registers the machine with the ticker service under slot.entityId, then fetches the ticker
    /// by that same id to build the updater, which starts from the slot's current motion position.
    /// The raycast passed in is the same instance BuildWeaponEntity later adds as an implementor,
    /// so the updater and the entity share it.
    /// </summary>
    private void AttachRemoteTicker(int machineId, BaseSlot slot, WeaponRaycast raycast)
    {
        TickerService.RegisterMachine(machineId, slot.entityId, slot.rigidbody);
        RemoteMachineTicker ticker = slot.rigidbody.gameObject.AddComponent<RemoteMachineTicker>();
        RemoteMachineUpdater updater = new RemoteMachineUpdater(machineId, TickerService.GetTicker(slot.entityId), slot.rigidbody, raycast, CommandFactory, slot.motionState.position);
        ticker.updater = updater;
        // The updater is indexed by machine id here, while the ticker service keys by entity id.
        TickerRegistry.Register(machineId, updater);
    }

    /// <summary>
    /// Every registration uses TargetType.Player. Environment gets both ids, ModifierRegistry is
    /// keyed by machine id, and the rest are keyed by entity id.
    /// </summary>
    private void RegisterTargets(int machineId, BaseSlot slot)
    {
        UnityEngine.GameObject machineObject = slot.machineObject;
        int entityId = slot.entityId;

        Environment.Register(Simulation.Hardware.Weapons.TargetType.Player, machineId, entityId);
        Targets.RegisterWeapon(Simulation.Hardware.Weapons.TargetType.Player, entityId, slot.targetData.weaponTargets);
        Targets.RegisterProjectile(Simulation.Hardware.Weapons.TargetType.Player, entityId, slot.targetData.projectileTargets);
        TargetGameObjects.Register(Simulation.Hardware.Weapons.TargetType.Player, entityId, machineObject);
        Anchors.Register(Simulation.Hardware.Weapons.TargetType.Player, entityId, slot.rigidbody);
        Configs.Register(Simulation.Hardware.Weapons.TargetType.Player, entityId, slot.machineConfig);
        // The as cast passes null whenever weaponSettings is not a WeaponModifierData.
        ModifierRegistry.Register(machineId, (object) slot.weaponSettings as WeaponModifierData);
    }

    /// <summary>
    /// Gathers the MonoBehaviours on the machine together with newly created components, and builds
    /// a MachineEntityDescriptor entity under slot.entityId.
    /// </summary>
    private void BuildWeaponEntity(int machineId, BaseSlot slot, int ownerId)
    {
        Svelto.DataStructures.FasterList<object> implementors;
        int entityId;
        UnityEngine.Rigidbody rigidbody;
        MotionState motionState;
        WeaponEntityState entityState;
        Svelto.DataStructures.FasterList<object> entityImplementors;
        Svelto.DataStructures.FasterList<Svelto.ECS.IEntityViewBuilder> extraBuilders;
        WeaponRaycast raycast;

        UnityEngine.GameObject machineObject = slot.machineObject;
        entityId = slot.entityId;
        rigidbody = slot.rigidbody;

        // The body is renamed by machine id, for example "WeaponBody-7" for machine 7.
        rigidbody.gameObject.name = "WeaponBody-" + machineId;
        raycast = new WeaponRaycast();
        // Attaches the remote ticker before the entity exists, sharing this raycast with the
        // implementor list below.
        AttachRemoteTicker(machineId, slot, raycast);
        entityState = new WeaponEntityState();

        // A new entity starts neither disabled nor hidden.
        entityState.SetDisabled(false);
        entityState.SetHidden(false);

        // Stores both ids on the state that joins the implementor list below.
        entityState.SetIds(machineId, entityId);

        MuzzleState muzzleState = new MuzzleState();
        motionState = slot.motionState;
        // The view holder wraps the GameObject of the motion state's target transform, not the
        // machine object.
        WeaponViewHolder viewHolder = new WeaponViewHolder(motionState.targetTransform.gameObject);
        WeaponPhysicsComponent physics = new WeaponPhysicsComponent(rigidbody);
        WeaponAimState aimState = new WeaponAimState();
        WeaponIdentity identity = new WeaponIdentity(entityId);

        MachineIdentity machineIdentity = new MachineIdentity(entityId);
        WeaponConfig config = new WeaponConfig(slot.weaponSettings);
        WeaponOrderSimulationHolder orderSimulation = new WeaponOrderSimulationHolder(slot.weaponOrderSimulation);
        WeaponFireState fireState = new WeaponFireState();
        // Transform and barrel components start from the slot's motion direction and position; the
        // transform component also gets the spawn transform.
        WeaponTransformComponent transformComponent = new WeaponTransformComponent(rigidbody, motionState.direction, motionState.position, slot.spawnTransform);
        // Reads rigidbody.transform.parent, so the rigidbody must sit under a parent transform or
        // this line throws NullReferenceException.
        WeaponBarrelComponent barrel = new WeaponBarrelComponent(rigidbody, rigidbody.transform.parent.gameObject, motionState.direction, motionState.position);
        WeaponReloadState reloadState = new WeaponReloadState();
        WeaponAmmoComponent ammo = new WeaponAmmoComponent();
        WeaponScopeComponent scope = new WeaponScopeComponent();
        WeaponRecoilComponent recoil = new WeaponRecoilComponent();

        WeaponOwnerComponent owner = new WeaponOwnerComponent(entityId);
        // The implementor list starts with every MonoBehaviour on the machine object, and the
        // plain component objects built above are appended after them.
        UnityEngine.MonoBehaviour[] behaviours = machineObject.GetComponents<UnityEngine.MonoBehaviour>();
        implementors = new Svelto.DataStructures.FasterList<object>(behaviours);

        implementors.Add(machineIdentity);
        implementors.Add(viewHolder);
        implementors.Add(recoil);
        implementors.Add(barrel);
        // Both slot implementors come from the slot itself rather than being created here.
        implementors.Add(slot.primaryImplementor);
        implementors.Add(ammo);
        implementors.Add(muzzleState);
        implementors.Add(config);
        implementors.Add(scope);
        implementors.Add(entityState);
        implementors.Add(new WeaponSlotComponent(ownerId));
        implementors.Add(physics);
        implementors.Add(fireState);
        implementors.Add(new WeaponSoundComponent(false));
        implementors.Add(new WeaponHitComponent());
        implementors.Add(new WeaponTeamComponent(entityId));
        implementors.Add(new WeaponDamageComponent());
        implementors.Add(new WeaponEffectComponent());
        implementors.Add(reloadState);
        implementors.Add(transformComponent);
        implementors.Add(slot.secondaryImplementor);
        implementors.Add(identity);
        implementors.Add(aimState);
        implementors.Add(owner);
        implementors.Add(orderSimulation);
        implementors.Add(raycast);
        implementors.Add(new ColliderBuffer());

        entityImplementors = implementors;
        // Starts empty; WeaponEntityAssembler.Assemble may add both implementors and extra view
        // builders for this slot.
        extraBuilders = new Svelto.DataStructures.FasterList<Svelto.ECS.IEntityViewBuilder>();

        WeaponEntityAssembler.Assemble(slot, entityImplementors, extraBuilders);

        // When the assembler added builders, a dynamic descriptor extends MachineEntityDescriptor
        // with them; otherwise the static descriptor alone builds the entity.
        if (extraBuilders.Count != 0)
        {
            Svelto.ECS.DynamicEntityDescriptorInfo<MachineEntityDescriptor> descriptorInfo = new Svelto.ECS.DynamicEntityDescriptorInfo<MachineEntityDescriptor>(extraBuilders);
            // ToArray hands the factory an array copy of the final implementor list, including
            // anything the assembler appended.
            EntityFactory.BuildEntity(entityId, (Svelto.ECS.IEntityDescriptorInfo) descriptorInfo, entityImplementors.ToArray());
        }
        else
        {
            EntityFactory.BuildEntity<MachineEntityDescriptor>(entityId, entityImplementors.ToArray());
        }
    }
}
