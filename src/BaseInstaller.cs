/*
 * Builds the game's object graph when an installer is constructed. The constructor clears static
 * state, forces a garbage collection and asset unload, then runs Compose. Compose fills one
 * dependency container with bindings, then registers engines with two engine roots and a shared
 * ticker, and finally builds the controllers. The order is fixed, because later steps resolve
 * objects or use roots that earlier steps create. Subclasses add their own bindings, engines and
 * HUD through abstract hooks that are called at set points in that sequence. After the scene
 * hierarchy is attached, OnContextCreated injects its MonoBehaviours and builds entities, and
 * OnContextInitialized and OnContextDestroyed drive the shared notifier that every registered
 * listener waits on.
 */
using System;

using Log;
using Svelto.Command;
using Svelto.Context;
using Svelto.Context.Legacy;
using Svelto.ECS;
using Svelto.ECS.Schedulers.Unity;
using Svelto.Factories;
using Svelto.IoC;
using Svelto.IoC.Extensions.Context;
using Svelto.Observer;
using Svelto.ServiceLayer;
using Svelto.Ticker.Legacy;

using UnityEngine;

/// <summary>
/// Abstract composition root that handles three roles. As ICompositionRoot it gets the context
/// initialized and destroyed callbacks. As the hierarchy listener it injects or registers
/// MonoBehaviours. As the legacy entity-system context it adds and removes legacy components. A
/// concrete installer only implements the seven abstract hooks. It does not change the sequence
/// that Compose runs.
/// </summary>
abstract class BaseInstaller:
    ICompositionRoot,
    IUnityContextHierarchyChangedListener,
#pragma warning disable 618
		Svelto.ES.Legacy.IEntitySystemContext
#pragma warning restore 618
{
    /// <summary>
    /// Assigned once, as the first act of _Init. Every binding, Build and Inject in this class goes
    /// through it, so nothing in Compose can run before _Init.
    /// </summary>
    protected IContainer container { get; private set; }

#pragma warning disable 618
		/// <summary>
		/// Null until _CreateLegacyEnginesRoot runs. AddComponent, RemoveComponent and the engine
		/// steps that call enginesRoot.AddComponent or AddEngine need it, so
		/// _CreateLegacyEnginesRoot must come before _UseReactiveAndOtherSystems in Compose.
		/// </summary>
		protected Svelto.ES.Legacy.IEnginesRoot enginesRoot { get; private set; }
#pragma warning restore 618

    /// <summary>
    /// Created in _Init with this installer, bound as the IGameObjectFactory instance, and passed
    /// straight to TauntEngine, SpeedometerEngine, AltimeterHudEngine and the error dialogue
    /// service.
    /// </summary>
    protected IGameObjectFactory gameObjectFactory;
    /// <summary>
    /// Assigned in _CreateLegacyEnginesRoot from the container. Later steps read it directly: bee
    /// gets it in _UseMachineSystems and the item visitor walks it in OnContextInitialized. Both
    /// run after that assignment.
    /// </summary>
    internal NavigationService navigationService;
    /// <summary>
    /// One instance, bound in the container and also wrapped by two separate EngineContext objects
    /// (the bound one and the one given to hal), so all three see the same data.
    /// </summary>
    protected EngineContextData _engineData;
    protected EnginesRoot  _enginesRootSvelto;
		/// <summary>
		/// Created in _Init before _registerFactories binds it as ITicker. Tickables are added in
		/// the order the code reaches them: first _UseTickableSystems, then the legacy root step,
		/// then the engine steps.
		/// </summary>
		protected ITicker        _ticker;
    /// <summary>
    /// The single BoolObservable behind the bound BoolObserver and the separate BoolObserver
    /// instances that eyt and cwp receive.
    /// </summary>
    protected BoolObservable _boolObservable;

    /// <summary>
    /// Each of these fields is assigned once during Compose. The observable sources are created in
    /// _registerFactories, bound as instances, and then passed again to engine constructors, so
    /// every observer built around them listens to the same publisher.
    /// </summary>
    GameCommand _loggingTask;
    aww _feedSource;
    MachineStunObservable _stunSource;
    InstallerFrameworkLifecycleListener _lifecycleListener;
    ItemCategoryObservable _itemCategorySource;
    ProjectileDispatch _projectileDispatch;
    aaf _statSource;
    HitEventSource _hitSource;
    InputSource _inputSource;
    bzn _backSource;
    SpottedStateObservable _spotSource;
    EventObservable _eventObservable;
    TauntObservable _tauntSource;
    daz _statusMonitor;
    HealthObservable _healthObservable;
    ConsoleCommandRegistrar _consoleCommandRegistrar;
    Observable<ftw> _machineObservable;
    AiOrderCallbacks _aiOrderCallbacks;
    CrosshairState _crosshairState;
    fx _syncSource;

    /// <summary>
    /// Built by the field initializer, so it exists before the constructor body calls Compose. It
    /// is handed to the container, bound as IContextNotifer, and given every initialization and
    /// destruction listener. It fires NotifyFrameworkInitialized from _OnInitialized and
    /// NotifyFrameworkDeinitialized from OnContextDestroyed.
    /// </summary>
    protected readonly IContextNotifer _frameworkDestructionNotifier = new ContextNotifier();

    /// <summary>
    /// Call points of the hooks: BindServices runs inside _Init after the base factory bindings.
    /// BindRepositories ends _Init. RegisterStartupStep ends _UseTickableSystems.
    /// AddEnginesAndComponents ends _CreateLegacyEnginesRoot. AddEngines ends
    /// _UseReactiveAndOtherSystems. WarmUpFactories ends _UseControllers. SetupHud runs in
    /// _OnInitialized. Each hook can rely on everything bound or added before its call point.
    /// </summary>
    protected abstract void BindServices();
    protected abstract void BindRepositories();
    protected abstract void RegisterStartupStep();
    protected abstract void AddEnginesAndComponents();
    protected abstract void AddEngines();
    protected abstract void WarmUpFactories();
    protected abstract void SetupHud();

    /// <summary>
    /// All composition happens inside this base constructor. The abstract hooks therefore run
    /// before the derived class's constructor body, so a subclass can only rely on its field
    /// initializers inside those hooks.
    /// </summary>
    protected BaseInstaller()
    {
        // The whole reset-and-compose sequence runs inside the single lambda given to
        // ExecutionTime.Log.
        ExecutionTime.Log
            (() => {
                       // Runs before Compose so the static instances it clears are reset before
                       // any object of the new graph is built.
                       _ResetStatics();
                       // Collect, then wait for finalizers, then unload. Objects left unreachable
                       // by the reset are collected and finalized before Unity looks for assets
                       // nobody references. Resources.UnloadUnusedAssets returns an AsyncOperation
                       // that is not awaited here, so Compose starts while the unload may still be
                       // running.
                       GC.Collect();
                       GC.WaitForPendingFinalizers();
                       Resources.UnloadUnusedAssets();
                       Compose();
                   });
    }

    /// <summary>
    /// Step order matters. _Init creates the container and all bindings. _UseTickableSystems fills
    /// the ticker. _CreateLegacyEnginesRoot creates enginesRoot and sets navigationService, which
    /// the engine steps after it use. _UseControllers comes after all engines. An override must
    /// keep these dependencies.
    /// </summary>
    protected virtual void Compose()
    {    
        _Init();
        _UseTickableSystems();
        _CreateLegacyEnginesRoot();
        _UseReactiveAndOtherSystems();
        _UseSingleRunSystems();
        _UseControllers();
        _CreateDescriptorWatchers();
    }

    /// <summary>
    /// These three engines go to the Svelto root only, not to the ticker. Because this runs after
    /// _UseReactiveAndOtherSystems, they are the last engines added to that root.
    /// </summary>
    void _UseSingleRunSystems()
    {
        edg firstEngine = container.Inject(new edg());
        yt secondEngine = container.Inject(new yt());
        fys thirdEngine = container.Inject(new fys());
        _AddEngine(firstEngine);
        _AddEngine(secondEngine);
        _AddEngine(thirdEngine);
    }

    /// <summary>
    /// Runs once the context's scene hierarchy exists. It first forwards every MonoBehaviour to the
    /// hierarchy listener, so each is injected or registered as a legacy component. It then wires
    /// the notification boxes. Last, it builds one Svelto entity per descriptor holder that has not
    /// been built already.
    /// </summary>
    public void OnContextCreated(UnityContext contextHolder)
    {
        ExecutionTime.Log
            (() => {        
        var transform = contextHolder.transform;
                       // Passing true includes inactive objects, so disabled MonoBehaviours are
                       // injected too. Null entries are skipped. The cast is needed because
                       // OnMonobehaviourAdded is an explicit interface implementation.
                       foreach (var component in transform.GetComponentsInChildren<MonoBehaviour>(true))
                           if (component != null)
                               ((IUnityContextHierarchyChangedListener) this).OnMonobehaviourAdded(component);
        // The scene's notifications boxes get their controllers.
        NotificationsBoxInitializer boxInitializer = container.Inject(new NotificationsBoxInitializer());
        // One initializer instance is reused for every box found, including boxes on inactive
        // objects, and each call also gets the container.
        foreach (var box in transform.GetComponentsInChildren<Mothership.GUI.Social.NotificationsBoxView>(true))
            boxInitializer.BuildNotificationsBox(box.gameObject, container);

        // Unlike the scan above, this call omits includeInactive. Descriptor holders on inactive
        // GameObjects are injected but get no entity here.
        var holders = contextHolder.GetComponentsInChildren<IEntityDescriptorHolder>();

        // A fresh factory is generated from the same Svelto root on each call, so entities built
        // here land in the root that all _AddEngine engines were registered with.
        var entityFactory = _enginesRootSvelto.GenerateEntityFactory();
        for (int i = 0; i < holders.Length; i++)
        {
            var holder = holders[i];
            // Only an IEntityView can be marked as already built. A holder that is not an
            // IEntityView is built every time this method runs over it.
            bool alreadyCreated = false;
            var entityView = holder as IEntityView;
            bool isEntityView = entityView != null;
            if (isEntityView && entityView.InstanceCreated)
            {
                alreadyCreated = true;
            }
                if (!alreadyCreated)
                {
                    // The holder must be a MonoBehaviour, otherwise this cast throws. The
                    // GameObject it sits on provides both the entity ID and the implementors.
                    MonoBehaviour mb = (MonoBehaviour) holder;
                    GameObject gameObject = mb.gameObject;
                    // The entity ID is the GameObject's instance ID. Two descriptor holders on the
                    // same GameObject would both use this ID.
                    int ID = gameObject.GetInstanceID();
                    var retrieveDescriptor = holder.RetrieveDescriptor();

                    // Every MonoBehaviour on that one GameObject (not its children) is passed as
                    // an implementor of the descriptor's components.
                    var implementors = gameObject.GetComponents<MonoBehaviour>();
                    entityFactory.BuildEntity(
                        ID,
                        retrieveDescriptor,
                        implementors);
                }

                // The flag is set after building, and also when the entity was skipped. Example: a
                // view with InstanceCreated false is built and flagged, and a second pass over the
                // same hierarchy then skips it.
                if (isEntityView)
                {
                    entityView.InstanceCreated = true;
                }
            }
                   });
    }

    /// <summary>
    /// Runs after composition. It wires the error dialogue, hands the Svelto root to EnginesRootHolder, and lets
    /// the item visitor walk the navigation service. Only then does it set up the HUD and fire the
    /// initialization notification, through _OnInitialized.
    /// </summary>
    void ICompositionRoot.OnContextInitialized()
    {
        ErrorDialogueService.BindErrorDialogue(gameObjectFactory);

        // EnginesRootHolder is bound with BindSelf in _registerFactories. It receives the Svelto
        // root, not the legacy enginesRoot.
        EnginesRootHolder rootConsumer = container.Build<EnginesRootHolder>();
        rootConsumer.SetEnginesRoot(_enginesRootSvelto);
        // Resolves the ScreenSlotItemVisitor instance bound at the end of _registerFactories. It
        // was created with the shared entity factory and the installer's game object factory.
        IItemVisitor itemVisitor = container.Build<IItemVisitor>();
        itemVisitor.Visit(navigationService);
        // Last step, so SetupHud and the initialization notification run only after the holder and
        // visitor are wired.
        ExecutionTime.Log(_OnInitialized);
    }

    void ICompositionRoot.OnContextDestroyed()
    {
				// Every destruction listener registered during Compose is notified here, before
				// the error dialogue queue is reset.
				_frameworkDestructionNotifier.NotifyFrameworkDeinitialized();

     	ErrorDialogueService.ResetQueue();
    }

#pragma warning disable 618
		void Svelto.ES.Legacy.IEntitySystemContext.AddComponent(Svelto.ES.Legacy.IComponent component)
#pragma warning restore 618
    {
        // Injection comes first, so the component's dependencies are filled before the legacy root
        // sees it. This throws if enginesRoot has not been created yet.
        container.Inject(component);
        enginesRoot.AddComponent(component);
    }

#pragma warning disable 618
		void Svelto.ES.Legacy.IEntitySystemContext.RemoveComponent(Svelto.ES.Legacy.IComponent component)
#pragma warning restore 618
    {
        // Only removes the component from the legacy root. Nothing in the container is undone.
        enginesRoot.RemoveComponent(component);
    }

    /// <summary>
    /// Each MonoBehaviour is injected exactly once along one of two paths: legacy components go
    /// through AddComponent, which injects and registers them, and all others are only injected.
    /// </summary>
    void IUnityContextHierarchyChangedListener.OnMonobehaviourAdded(MonoBehaviour gameObject)
    {
        if (gameObject is Svelto.ES.Legacy.IComponent)
        {
#pragma warning disable 618
            ((Svelto.ES.Legacy.IEntitySystemContext) this).AddComponent((Svelto.ES.Legacy.IComponent) gameObject);
#pragma warning restore 618
        }
        else
        {           
            container.Inject(gameObject);
        }
    }

		/// <summary>
		/// Only legacy components need removal. Other MonoBehaviours were only injected and hold no
		/// registration here.
		/// </summary>
		void IUnityContextHierarchyChangedListener.OnMonobehaviourRemoved(MonoBehaviour gameObject)
    {
        if (gameObject is Svelto.ES.Legacy.IComponent)
            ((Svelto.ES.Legacy.IEntitySystemContext) this).RemoveComponent((Svelto.ES.Legacy.IComponent) gameObject);
    }

    static void _CreateDescriptorWatchers()
    {
    }

    /// <summary>
    /// Order inside _Init: create the container, game object factory and ticker, bind the notifier,
    /// make the base bindings, then BindServices. The remaining base bindings and BindRepositories
    /// follow. A subclass's BindServices can therefore resolve anything from _registerFactories,
    /// but not the registries bound after it.
    /// </summary>
    void _Init()
    {
        // The container receives the notifier, so it is tied to the same initialization and
        // destruction cycle as the listeners registered below.
        container = new ContextContainer(_frameworkDestructionNotifier);

        gameObjectFactory = new GameObjectFactory(this);

		    // Must exist before _registerFactories, which binds this exact instance as ITicker.
		    _ticker = new ContextTicker();

        container.Bind<IContextNotifer>().AsInstance(_frameworkDestructionNotifier);
        _registerFactories();

	    BindServices();

        _servicesHookup();
        _InitRegistries();
        BindRepositories();
    }

        /// <summary>
        /// Makes almost all base bindings: BindSelf for types the container constructs, AsSingle
        /// for interface-to-type mappings, and AsInstance for objects made here. Several lines call
        /// container.Build while binding is still in progress, so each type they resolve must
        /// already be bound above its Build call. Most observable sources are created once, kept in
        /// a field and bound, and an observer is bound around that same instance.
        /// </summary>
        void _registerFactories()
    {
        // The monobehaviour factory receives the installer itself, like the game object factory
        // created in _Init.
        container.Bind<IMonoBehaviourFactory>().AsInstance(new MonoBehaviourFactory(this));
        container.Bind<IGameObjectFactory>().AsInstance(gameObjectFactory);
        container.BindSelf<LocalizationSource>();
        container.BindSelf<apj>();
        container.BindSelf<fad>();
        container.BindSelf<ClockEngine>();
        container.BindSelf<ScoreEngine>();
        container.BindSelf<geb>();
        container.BindSelf<TutorialProgressTracker>();
#pragma warning disable 618
		    // Binding the installer as IEntitySystemContext lets injected objects reach
		    // AddComponent and RemoveComponent on this same instance.
		    container.Bind<Svelto.ES.Legacy.IEntitySystemContext>().AsInstance(this);
#pragma warning restore 618
		    container.Bind<ITicker>().AsInstance(_ticker);
        container.Bind<CubeValueTable>().AsSingle<CubeCpuRatingTable>();
        container.Bind<ICubeProvider>().AsSingle<CubeProvider>();
        container.Bind<fem>().AsSingle<ajp>();
        // The command factory keeps a reference to the container, so commands it creates can be
        // resolved against every binding, including ones added after this line.
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));
        container.Bind<IGameModeService>().AsSingle<GameModeService>();
        container.Bind<InputHandler>().AsSingle<KeyboardInputHandler>();

        // One ScreenContext is shared three ways: it is bound directly, given to
        // TutorialScreenController, and passed into the ko constructor whose result goes to nz.
        ScreenContext screenContext = new ScreenContext();
        container.Bind<ScreenContext>().AsInstance(screenContext);
        container.Bind<ITutorialController>().AsInstance(new TutorialScreenController(screenContext));
        container.Bind<nz>().AsInstance(new nz(null, new ko(screenContext)));
        container.Bind<agw>().AsSingle<dou>();
        container.Bind<beh>().AsSingle<ejr>();
        container.Bind<ISettingsService>().AsSingle<InMemorySettingsService>();
        container.Bind<IServiceHub>().AsSingle<GameServiceHub>();

        // contextData is wrapped once. The same ContextSource goes to the static
        // PhotonRequestChannel instance and to the ViewFactory bound as MessageBrokerFactory.
        // Setting eventHandlers replaces any handler a previously built installer left on that
        // singleton.
        LobbyAndSocialEventBindingContext contextData = new LobbyAndSocialEventBindingContext();
        ContextSource contextSource = new ContextSource(contextData);
        PhotonRequestChannel.Instance.eventHandlers = contextSource;
        container.Bind<MessageBrokerFactory>().AsInstance(new ViewFactory(contextSource));
        container.Bind<AnswerServices>().AsSingle<AnswerServicesImpl>();
        container.BindSelf<TeamBuffObservable>();
        // Build is called while binding is still going on, so TeamBuffObservable must be resolvable with only the
        // bindings made above this line.
        container.Bind<TeamBuffObserver>().AsInstance(new TeamBuffObserver(container.Build<TeamBuffObservable>()));

        // The lobby data object is reachable only through LobbyDataSource and the bcg bound as jp.
        // It is not bound by itself.
        dkm lobbyData = new dkm();
        LobbyDataSource lobbySource = new LobbyDataSource(lobbyData);
        container.Bind<jp>().AsInstance(new bcg(lobbySource));
        container.Bind<LobbyApi>().AsSingle<LobbyServiceRequestFactory>();
        container.Bind<IConnectionHandler>().AsSingle<GameServerConnection>();
        container.Bind<CubeComponent>().AsSingle<byy>();
        container.Bind<IDtuListener>().AsSingle<DtuListener>();
        container.Bind<ComponentBase>().AsSingle<AerofoilTuningComponent>();
        container.Bind<bqu>().AsSingle<dmy>();
        container.Bind<euu>().AsSingle<btg>();

        // Same wrapping pattern: the bindings object goes into a source, and that source into the
        // event bus factory bound as IEventBusFactory.
        ContextBindings contextBindings = new ContextBindings();
        ContextBindingsSource bindingsSource = new ContextBindingsSource(contextBindings);
        container.Bind<IEventBusFactory>().AsInstance(new ServiceEventBusFactory(bindingsSource));
        container.Bind<dyu>().AsSingle<aad>();
        container.Bind<IAnalyticsSender>().AsSingle<AnalyticsRequestFactory>();

        // Each source is kept in a field so later steps can pass the same instance to more
        // observers. For example, _stunSource is bound as MachineStunObservable, wrapped by the
        // bound StunObserver, and wrapped again by the StunObserverComponent added in
        // _UseReactiveAndOtherSystems.
        _eventObservable = new EventObservable();
        container.Bind<EventObservable>().AsInstance(_eventObservable);
        _inputSource = new InputSource();
        container.Bind<InputSource>().AsInstance(_inputSource);
        _spotSource = new SpottedStateObservable();
        container.Bind<SpottedStateObserver>().AsInstance(new SpottedStateObserver(_spotSource));
        _projectileDispatch = new ProjectileDispatch();
        container.Bind<ProjectileDispatch>().AsInstance(_projectileDispatch);
        _engineData = new EngineContextData();
        container.Bind<EngineContextData>().AsInstance(_engineData);
        _stunSource = new MachineStunObservable();
        container.Bind<MachineStunObservable>().AsInstance(_stunSource);
        container.Bind<StunObserver>().AsInstance(new StunObserver(_stunSource));
        _tauntSource = new TauntObservable();
        container.Bind<TauntObservable>().AsInstance(_tauntSource);
        _syncSource = new fx();
        container.Bind<fx>().AsInstance(_syncSource);
        _backSource = new bzn();
        container.Bind<bzn>().AsInstance(_backSource);
        _hitSource = new HitEventSource();
        container.Bind<HitEventSource>().AsInstance(_hitSource);
        _statSource = new aaf();
        container.Bind<aaf>().AsInstance(_statSource);

        // These sources are local, not fields, so afterwards they are reachable only through the
        // container. The observers buy, fye and HealthObserver are each built around their own
        // bound source.
        cua cueSource = new cua();
        container.Bind<cua>().AsInstance(cueSource);
        container.Bind<buy>().AsInstance(new buy(cueSource));
        bsa signalSource = new bsa();
        container.Bind<bsa>().AsInstance(signalSource);
        container.Bind<fye>().AsInstance(new fye(signalSource));
        _healthObservable = new HealthObservable();
        container.Bind<HealthObservable>().AsInstance(_healthObservable);
        container.Bind<HealthObserver>().AsInstance(new HealthObserver(_healthObservable));

        // The Svelto root is created mid-binding because the entity factory and entity functions
        // bound just below are generated from it. Every _AddEngine call and OnContextCreated use
        // this same root.
        _enginesRootSvelto = new EnginesRoot(new UnitySumbmissionEntityViewScheduler());
				container.Bind<IEntityFactory>().AsInstance(_enginesRootSvelto.GenerateEntityFactory());
				container.Bind<IEntityFunctions>().AsInstance(_enginesRootSvelto.GenerateEntityFunctions());

        container.BindSelf<ConnectionGraphConfiguration>();
        container.BindSelf<bok>();
        container.BindSelf<ete>();
        container.BindSelf<gag>();
        container.BindSelf<CubeCpuRatingTable>();
        container.BindSelf<VehicleAssembler>();
        container.BindSelf<ejq>();
        container.BindSelf<jr>();
        container.BindSelf<ProtoniumSystem>();
        container.BindSelf<MachineEvents>();
        container.BindSelf<FrameClock>();
        container.BindSelf<crl>();
        container.BindSelf<eyv>();
        container.BindSelf<awq>();
        container.BindSelf<nv>();
        container.BindSelf<cax>();
        container.BindSelf<adf>();
        container.BindSelf<DamageService>();
        container.BindSelf<FrameTicker>();
        container.BindSelf<StructureSpawner>();
        container.BindSelf<GameModeService>();
        container.BindSelf<cvp>();
        // ItemSlot2 is bound to the same GuiScreenNavigationService instance as NavigationService.
        container.Bind<NavigationService>().AsSingle<GuiScreenNavigationService>();
        container.Bind<ItemSlot2>().AsInstance(container.Build<NavigationService>());

        // CrosshairState is both bound and registered for initialization and destruction
        // notifications. The same field is later passed to WeaponCrosshairEngine.
        _crosshairState = new CrosshairState();
        container.Bind<CrosshairState>().AsInstance(_crosshairState);
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(_crosshairState);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(_crosshairState);

        container.BindSelf<dkk>();
        container.BindSelf<ama>();
        container.BindSelf<ffp>();
        container.BindSelf<avm>();
        container.BindSelf<GameObjectPool>();
        container.BindSelf<VisibilityOptimizationSettingsProvider>();
        container.BindSelf<BlurEffectToggle>();
        container.BindSelf<ahf>();
        container.BindSelf<gen>();
        container.BindSelf<fxo>();
        container.BindSelf<ebi>();
        container.BindSelf<dps>();
        container.BindSelf<TeamEngine>();
        container.BindSelf<EventQueue>();
        container.BindSelf<CommandDispatcher>();
        container.BindSelf<iv>();
        container.BindSelf<fcq>();
        container.BindSelf<ForceLimiter>();
        container.BindSelf<eyu>();
        container.BindSelf<bpe>();
        container.BindSelf<ahd>();
        container.BindSelf<fht>();
        container.BindSelf<fqt>();
        container.BindSelf<IDamageReporter>();
        container.BindSelf<bvs>();
        container.BindSelf<anj>();
        container.BindSelf<IFrameworkLifecycle>();
        container.BindSelf<TerrainReferenceHeightService>();
        container.BindSelf<esl>();
        container.BindSelf<MachinePartFactory>();
        container.BindSelf<fer>();
        container.BindSelf<WorldModel>();
        container.BindSelf<eeh>();
        container.BindSelf<SoundEventQueue>();
        container.BindSelf<eqi>();
        container.BindSelf<dsf>();
        container.BindSelf<IPauseGate>();
        container.BindSelf<EventBroadcasterService>();
        container.BindSelf<FrameworkEventBus>();
        container.BindSelf<GameObjectSignal>();
        container.BindSelf<ein>();
        container.BindSelf<BattleInfoService>();
        container.BindSelf<StartupSequenceRunner>();
        container.BindSelf<EntityBuilder>();
        container.BindSelf<bfu>();
        container.BindSelf<InputProvider>();
        container.BindSelf<ILoadingIndicator>();
        container.Bind<TauntService>().AsSingle<Taunts.TauntMaskHelper>();

        // Only the ff wrapper is bound. _feedSource itself stays in the field, so AimEngine can
        // get a FeedSourceObserver over the same source later.
        _feedSource = new aww();
        container.Bind<ff>().AsInstance(new ff(_feedSource));
        _itemCategorySource = new ItemCategoryObservable();
        container.Bind<ItemCategoryObservable>().AsInstance(_itemCategorySource);

        container.BindSelf<HitStateListenerEngine>();
        container.BindSelf<cus>();
        container.BindSelf<xg>();
        container.BindSelf<yz>();

        // Module and upgrade data are each bound along with a tracker over them.
        // _UseReactiveAndOtherSystems resolves the same data objects and builds separate tracker
        // instances over them.
        bsb moduleData = new bsb();
        container.Bind<bsb>().AsInstance(moduleData);
        container.Bind<ModuleTracker>().AsInstance(new ModuleTracker(moduleData));
        UpgradeData upgradeData = new UpgradeData();
        container.Bind<UpgradeData>().AsInstance(upgradeData);
        container.Bind<UpgradeTracker>().AsInstance(new UpgradeTracker(upgradeData));
        // This EngineContext wraps the same EngineContextData instance that is bound above, so engines that
        // resolve either one see the same data.
        container.Bind<EngineContext>().AsInstance(new EngineContext(_engineData));

        container.BindSelf<dgv>();
        container.BindSelf<BaseActivationService>();
        container.BindSelf<IMessageHandler>();
        container.BindSelf<ciq>();
        // Resolved through a NamedProvider rather than a fixed instance or single mapping, so the
        // provider decides what each request for MonoBehaviourPool returns.
        container.Bind<MonoBehaviourPool>().ToProvider(new NamedProvider<MonoBehaviourPool>());
        container.BindSelf<ddr>();
        container.BindSelf<fdr>();
        container.BindSelf<qi>();
        container.BindSelf<djh>();
        container.BindSelf<MoverService>();
        container.BindSelf<bqw>();
        container.BindSelf<gug>();
        container.BindSelf<gyq>();
        container.BindSelf<EmpBeamPoolController>();
        container.BindSelf<Simulation.EmpMainBeamPool>();
        container.BindSelf<ObjectPool2>();
        container.BindSelf<CrackDecalPool>();
        container.BindSelf<WeaponViewInitializer>();
        container.BindSelf<dsj>();
        container.BindSelf<ConsoleRegistry>();
        container.BindSelf<DataSource>();
        container.BindSelf<ebm>();
        container.BindSelf<hbl>();
        container.BindSelf<dsj>();
        container.Bind<bcl>().AsSingle<fni>();

        // One callbacks object is shared by fpv, WeaponCrosshairEngine and AiWeaponOrderEngine. It
        // is kept in a field so those later steps get this instance.
        _aiOrderCallbacks = new AiOrderCallbacks();
        container.Bind<AiOrderCallbacks>().AsInstance(_aiOrderCallbacks);

        container.BindSelf<bog>();
        container.BindSelf<atn>();
        container.BindSelf<wd>();
        container.BindSelf<ViewHelper>();
        container.BindSelf<PlayerSession>();
        container.BindSelf<LayerProvider>();
        container.BindSelf<eel>();
        container.BindSelf<AvatarTextureLoader>();
        container.BindSelf<NotificationObservable>();
        // Builds NotificationObservable during binding. This works only because its BindSelf is on
        // the line above.
        container.Bind<ObserverHub>().AsInstance(new ObserverHub(container.Build<NotificationObservable>()));
        container.BindSelf<LoggingTask>();
        container.BindSelf<IStatEvents>();
        container.BindSelf<dlp>();
        container.BindSelf<asf>();
        container.BindSelf<HintEventObservable>();
        container.BindSelf<LocalPlayerIconController>();
        container.BindSelf<btd>();
        container.Bind<djf>().AsSingle<bsz>();
        container.Bind<ProgressTrackerBase>().AsSingle<NullProgressTracker>();
        container.BindSelf<EnginesRootHolder>();
        container.BindSelf<RobotSanctionController>();
        container.BindSelf<IPlayerDirectory>();
        container.BindSelf<MachineMapService>();

        // The bound BoolObserver wraps _boolObservable. Later, eyt and cwp each receive their own
        // BoolObserver over the same observable.
        _boolObservable = new BoolObservable();
        container.Bind<BoolObservable>().AsInstance(_boolObservable);
        container.Bind<BoolObserver>().AsInstance(new BoolObserver(_boolObservable));
        // The generic observable is kept in a field because only the bqk wrapper is bound, and eay
        // later needs the raw instance.
        _machineObservable = new Observable<ftw>();
        container.Bind<bqk>().AsInstance(new bqk(_machineObservable));
        container.BindSelf<MachineDestroyedObservable>();

        // The dispatcher and the aza relay built around it are both bound, so resolving either
        // reaches the same dispatcher.
        ICommandDispatcher commandDispatcher = new ICommandDispatcher();
        aza dispatcherRelay = new aza(commandDispatcher);
        container.Bind<ICommandDispatcher>().AsInstance(commandDispatcher);
        container.Bind<aza>().AsInstance(dispatcherRelay);

        // Resolves the factory bound from the Svelto root above. The visitor, ajr and qu all get
        // this one factory, and the visitor also gets the installer's game object factory.
        IEntityFactory entityFactory = container.Build<IEntityFactory>();
        ScreenSlotItemVisitor itemVisitor = new ScreenSlotItemVisitor(entityFactory, container.Build<IGameObjectFactory>());
        container.Bind<IItemVisitor>().AsInstance(itemVisitor);
        ajr entityBuilderA = new ajr(entityFactory);
        container.Bind<ajr>().AsInstance(entityBuilderA);
        qu entityBuilderB = new qu(entityFactory);
        container.Bind<qu>().AsInstance(entityBuilderB);
    }

        /// <summary>
        /// Runs right after the subclass's BindServices, so these service bindings come after the
        /// subclass's bindings.
        /// </summary>
        void _servicesHookup()
    {
        container.Bind<ClanDataStore>().AsSingle<InMemoryClanDataStore>();
        container.Bind<Achievements.IAchievementManager>().AsSingle<Achievements.SteamAchievementManager>();
        container.BindSelf<NameSanitizer>();
		}

    /// <summary>
    /// Only BindSelf registrations. They come after BindServices and before BindRepositories, so
    /// repository bindings from a subclass can depend on them.
    /// </summary>
    void _InitRegistries()
    {
        container.BindSelf<IWeaponRegistry>();
        container.BindSelf<IPlayerIdentityMap>();
        container.BindSelf<ColliderSet>();
        container.BindSelf<EnvironmentSet>();
        container.BindSelf<AmmoService>();
        container.BindSelf<TargetGameObjectRegistry>();
        container.BindSelf<TargetAnchors>();
        container.BindSelf<TargetRegistry>();
        container.BindSelf<ConfigData>();
        container.BindSelf<WeaponTickerService>();
        container.BindSelf<MachineTickerRegistry>();
        container.BindSelf<dnk>();
        container.BindSelf<LobbyReadyState>();
        container.BindSelf<drf>();
        container.BindSelf<ggp>();
    }

        /// <summary>
        /// Fills the ticker before any engine exists. bqz resolves NavigationService here, before
        /// the navigationService field is assigned in _CreateLegacyEnginesRoot. RegisterStartupStep
        /// runs after these tickables are added.
        /// </summary>
        void _UseTickableSystems()
    {
        _ticker.Add(new bqz(container.Build<NavigationService>()));
        _ticker.Add(container.Build<ClockEngine>());
        _ticker.Add(container.Build<ForceLimiter>());
        _ticker.Add(container.Build<DamageService>());
        _ticker.Add(container.Build<awq>());
        _ticker.Add(container.Build<eqi>());
        _ticker.Add(container.Build<InputProvider>());
        eyu firstTickable = container.Build<eyu>();
        _ticker.Add(firstTickable);
        bfu secondTickable = container.Build<bfu>();
        _ticker.Add(secondTickable);
        _ticker.Add(container.Build<SoundEventQueue>());
        RegisterStartupStep();
    }

		/// <summary>
		/// Adds to the Svelto root only. Legacy engines are added with enginesRoot.AddEngine
		/// directly, and ticking needs a separate _ticker.Add.
		/// </summary>
		protected void _AddEngine(IEngine engine)
    {
			_enginesRootSvelto.AddEngine(engine);
    }

    /// <summary>
    /// Creates the shared state objects first. One instance of each is handed to several engines,
    /// so those engines read and write the same state. For example, hitTracker is shared by bgh,
    /// HitReportEngine, VisibilityEngine and ajf. Engines that get both _AddEngine and _ticker.Add take part in entity
    /// events and also run every frame.
    /// </summary>
    void _UseReactiveAndOtherSystems()
    {
        // These locals exist only within this method. Each is passed to every engine that needs
        // it, so sharing them is how those engines talk. For example, chargeTracker and
        // cooldownTracker reach WeaponDataEngine, LockOnEngine, bfj and WeaponCrosshairEngine, and
        // floatObservable reaches fjb, TransformSyncEngine, gpt, ecu, bgd and ajf.
        ViewHelper viewHelper = container.Build<ViewHelper>();
        ChargeState chargeState = new ChargeState();
        CooldownState cooldownState = new CooldownState();
        InputSourceRouter inputRouter = new InputSourceRouter(_inputSource);
        HitTracker hitTracker = new HitTracker(_hitSource);
        fib statFeed = new fib(_statSource);
        bcj aimState = new bcj();
        SharedLockState lockState = new SharedLockState();
        amj targetState = new amj();
        SharedWeaponState weaponState = new SharedWeaponState();
        axn fireState = new axn();
        bpm reloadState = new bpm();
        ChargeTracker chargeTracker = new ChargeTracker(chargeState);
        abp cooldownTracker = new abp(cooldownState);
        bsb moduleData = container.Build<bsb>();
        // A separate ModuleTracker from the one bound in _registerFactories, but over the same
        // bound module data. The UpgradeTracker below is built the same way.
        ModuleTracker moduleTracker = new ModuleTracker(moduleData);
        UpgradeData upgradeData = container.Build<UpgradeData>();
        UpgradeTracker upgradeTracker = new UpgradeTracker(upgradeData);
        FloatObservable floatObservable = new FloatObservable();
        FloatObserver floatTracker = new FloatObserver(floatObservable);
        // One HitObserver over _projectileDispatch is shared by acd, HitEffectEngine, fmh, ql,
        // glt, adh and fdc.
        HitObserver hitObserver = new HitObserver(_projectileDispatch);
        // Generated once and passed to MachineDestroyEngine near the end of this method.
        IEntityFunctions entityFunctions = _enginesRootSvelto.GenerateEntityFunctions();
        EventBroadcaster eventBroadcaster = container.Build<EventBroadcaster>();
        IServiceRequestFactory serviceRequestFactory = container.Build<IServiceRequestFactory>();
        dxm visibilityState = new dxm();
        TeamSpottingStateObservable spotState = new TeamSpottingStateObservable();
        EventQueue eventQueue = container.Build<EventQueue>();

        _AddEngine(container.Inject(new fnn()));
        _AddEngine(container.Inject(new vq()));
        _AddEngine(container.Inject(new bzv()));
        _AddEngine(container.Inject(new gdy()));

        // WeaponDataEngine is registered in three places: with the destruction notifier, as a
        // Svelto engine, and as a component of the legacy root. This line needs enginesRoot, so
        // _CreateLegacyEnginesRoot must already have run.
        WeaponDataEngine weaponDataEngine = container.Inject(new WeaponDataEngine(chargeTracker, cooldownTracker, _itemCategorySource));
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(weaponDataEngine);
        _AddEngine(weaponDataEngine);
        enginesRoot.AddComponent(weaponDataEngine);

        GunEngine gunEngine = container.Inject(new GunEngine());
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(gunEngine);
        _AddEngine(gunEngine);

        _AddEngine(container.Inject(new aec()));

        fpv aiOrderEngine = container.Inject(new fpv(_aiOrderCallbacks));
        _AddEngine(aiOrderEngine);
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(aiOrderEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(aiOrderEngine);

        _AddEngine(container.Inject(new ChargeAndCooldownStateEngine(chargeState, cooldownState)));
        _AddEngine(container.Inject(new gcl(inputRouter)));
        _AddEngine(container.Inject(new cde()));
        // Added to the legacy root only, as a component. It wraps another StunObserver over the
        // same _stunSource.
        enginesRoot.AddComponent(new StunObserverComponent(new StunObserver(_stunSource)));

        // The gjd passed in wraps _backSource, the bzn bound in _registerFactories. The engine
        // listens for both initialization and destruction.
        fso backupEngine = container.Inject(new fso(new gjd(_backSource)));
        _AddEngine(backupEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(backupEngine);
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(backupEngine);

        // The pattern repeats through this method: an engine added with both _AddEngine and
        // _ticker.Add takes part in Svelto entity events and is also ticked, in the order of these
        // ticker calls.
        aqg trackingEngine = container.Inject(new aqg());
        _AddEngine(trackingEngine);
        _ticker.Add(trackingEngine);

        _AddEngine(container.Inject(new cbi()));

        CursorEngine cursorEngine = container.Inject(new CursorEngine());
        _AddEngine(cursorEngine);
        _ticker.Add(cursorEngine);

        _AddEngine(container.Inject(new aat()));

        // A new EngineContext around the same EngineContextData that the container binds, so it shares data with
        // the bound instance.
        hal contextEngine = container.Inject(new hal(new EngineContext(_engineData)));
        _AddEngine(contextEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(contextEngine);

        // Constructed with new, not injected, so it gets only these three arguments. The variable
        // is kept because signalHub.LinkEngines uses this instance later.
        ckd floatEngine = new ckd(floatTracker, serviceRequestFactory, eventQueue);
        _AddEngine(floatEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(floatEngine);

        AimEngine aimEngine = container.Inject(new AimEngine(aimState, lockState, new FeedSourceObserver(_feedSource)));
        _AddEngine(aimEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(aimEngine);

        // spotState goes directly to this engine. bag and SpottingEngine below get it through the
        // TeamSpottingStateObserver relay.
        _AddEngine(container.Inject(new TeamSpottingStateEngine(eventBroadcaster, new fvc(container.Build<iv>()), spotState)));
        _AddEngine(container.Inject(new bfx()));

        TauntObserver tauntObserver = new TauntObserver(_tauntSource);
        TauntService tauntService = container.Build<TauntService>();
        GameObjectPool gameObjectPool = container.Build<GameObjectPool>();
        // Built without Inject. Every dependency, including the shared gameObjectFactory,
        // eventQueue and an observer over _tauntSource, is passed explicitly.
        TauntEngine tauntEngine = new TauntEngine(gameObjectFactory, eventBroadcaster, serviceRequestFactory, tauntService, gameObjectPool, eventQueue, tauntObserver);
        _AddEngine(tauntEngine);
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(tauntEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(tauntEngine);

        TeamSpottingStateObserver spotRelay = new TeamSpottingStateObserver(spotState);
        _AddEngine(container.Inject(new bag(spotRelay)));
        // Also receives _spotSource, the SpottedStateObservable bound in _registerFactories, plus
        // the same spotRelay given to bag.
        _AddEngine(container.Inject(new SpottingEngine(eventBroadcaster, new SpotRequestObserver(container.Build<CommandDispatcher>()), _spotSource, spotRelay)));
        _AddEngine(container.Inject(new ebl()));
        _AddEngine(container.Inject(new dkf()));
        _AddEngine(container.Inject(new hfr()));
        _AddEngine(container.Inject(new fbd()));
        _AddEngine(container.Inject(new dsq()));
        _AddEngine(container.Inject(new ass()));
        _AddEngine(container.Inject(new WeaponStatsEngine2()));

        // Gets its own WeaponStateObserver over weaponState. WeaponCrosshairEngine later gets
        // another observer over the same state.
        bgh hitTrackingEngine = container.Inject(new bgh(new WeaponStateObserver(weaponState), hitTracker));
        _AddEngine(hitTrackingEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(hitTrackingEngine);

        few fireEngine = container.Inject(new few(fireState));
        _AddEngine(fireEngine);
        _ticker.Add(fireEngine);

        _AddEngine(container.Inject(new bsy()));

        dki stepEngine = container.Inject(new dki());
        _AddEngine(stepEngine);
        _ticker.Add(stepEngine);

        dxa motionEngine = container.Inject(new dxa());
        _AddEngine(motionEngine);
        _ticker.Add(motionEngine);

        // weaponState, visibilityState and reloadState are passed as they are. aimState, lockState
        // and targetState arrive through fot, LockStateObserver and ezn wrappers over the same
        // objects.
        WeaponStateEngine weaponEngine = container.Inject(new WeaponStateEngine(weaponState, visibilityState, new fot(aimState), new LockStateObserver(lockState), new ezn(targetState), reloadState));
        _AddEngine(weaponEngine);
        _ticker.Add(weaponEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(weaponEngine);

        // Kept in a variable because the same instance is linked into signalHub further down.
        HitReportEngine hitReportEngine = container.Inject(new HitReportEngine(hitTracker));
        _AddEngine(hitReportEngine);

        crf pulseEngine = container.Inject(new crf());
        _AddEngine(pulseEngine);
        _ticker.Add(pulseEngine);

        iu updateEngine = container.Inject(new iu());
        _AddEngine(updateEngine);
        _ticker.Add(updateEngine);

        _AddEngine(container.Inject(new fbs()));

        clt cycleEngine = container.Inject(new clt());
        _AddEngine(cycleEngine);
        _ticker.Add(cycleEngine);

        // Shares visibilityState (through auv) with WeaponStateEngine, and hitTracker with bgh,
        // HitReportEngine and ajf.
        VisibilityEngine visibilityEngine = container.Inject(new VisibilityEngine(new auv(visibilityState), hitTracker));
        _AddEngine(visibilityEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(visibilityEngine);

        _AddEngine(container.Inject(new fjb(floatObservable)));
        _AddEngine(container.Inject(new TransformSyncEngine(floatObservable)));
        _AddEngine(container.Inject(new gpt(floatObservable)));

        // The camera engine receives floatObservable and a ViewHelperObserver over the same
        // viewHelper given to LockOnEngine.
        ecu cameraEngine = container.Inject(new ecu(floatObservable, new ViewHelperObserver(viewHelper)));
        _AddEngine(cameraEngine);
        _ticker.Add(cameraEngine);

        _AddEngine(container.Inject(new bgd(floatObservable)));
        _AddEngine(container.Inject(new qn()));
        _AddEngine(container.Inject(new fkv(serviceRequestFactory)));
        _AddEngine(container.Inject(new bpk()));

        // Each engine in this block is ticked, and they are added to the ticker in the order
        // written.
        ColliderEngine colliderEngine = container.Inject(new ColliderEngine());
        _AddEngine(colliderEngine);
        _ticker.Add(colliderEngine);
        PhysicsEngine physicsEngine = container.Inject(new PhysicsEngine());
        _AddEngine(physicsEngine);
        _ticker.Add(physicsEngine);
        DriveEngine driveEngine = container.Inject(new DriveEngine());
        _AddEngine(driveEngine);
        _ticker.Add(driveEngine);
        FlightEngine flightEngine = container.Inject(new FlightEngine());
        _AddEngine(flightEngine);
        _ticker.Add(flightEngine);
        ProjectileEngine projectileEngine = container.Inject(new ProjectileEngine());
        _AddEngine(projectileEngine);
        _ticker.Add(projectileEngine);
        emo effectEngine = container.Inject(new emo());
        _AddEngine(effectEngine);
        _ticker.Add(effectEngine);

        _AddEngine(container.Inject(new csy()));
        _AddEngine(container.Inject(new etg()));

        FogEngine fogEngine = container.Inject(new FogEngine());
        _AddEngine(fogEngine);
        _ticker.Add(fogEngine);

        _AddEngine(container.Inject(new ctv()));
        _AddEngine(container.Inject(new fsb()));
        _AddEngine(container.Inject(new bei()));
        _AddEngine(container.Inject(new ewf()));
        _AddEngine(container.Inject(new acd(hitObserver)));
        _AddEngine(container.Inject(new HitEffectEngine(hitObserver)));
        _AddEngine(container.Inject(new fmh(hitObserver)));
        _AddEngine(container.Inject(new ql(hitObserver)));
        // Built, not injected with new: HitStateListenerEngine is bound with BindSelf, so the
        // container constructs it.
        _AddEngine(container.Build<HitStateListenerEngine>());
        _AddEngine(container.Inject(new cov()));
        _AddEngine(container.Inject(new xj()));
        _AddEngine(container.Inject(new glt(hitObserver)));
        _AddEngine(container.Inject(new adh(hitObserver)));

        fwf feedEngine = container.Inject(new fwf(statFeed, moduleTracker));
        _AddEngine(feedEngine);
        _ticker.Add(feedEngine);

        ect targetEngine = container.Inject(new ect());
        _AddEngine(targetEngine);
        _ticker.Add(targetEngine);

        _AddEngine(container.Inject(new dah()));
        _AddEngine(container.Inject(new LockOnEngine(viewHelper, chargeTracker, cooldownTracker, moduleTracker, floatTracker)));

        // Shares targetState with WeaponStateEngine, which reads it through ezn, and registers for
        // destruction notifications.
        ajf floatTargetEngine = container.Inject(new ajf(floatObservable, targetState, hitTracker));
        _AddEngine(floatTargetEngine);
        _ticker.Add(floatTargetEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(floatTargetEngine);

        _AddEngine(container.Inject(new TargetSelectionEngine()));
        _AddEngine(container.Inject(new fdc(hitObserver)));

        SightTestEngine sightTestEngine = container.Inject(new SightTestEngine());
        _AddEngine(sightTestEngine);
        _ticker.Add(sightTestEngine);
        glu sightEngine = container.Inject(new glu());
        _AddEngine(sightEngine);
        _ticker.Add(sightEngine);

        _AddEngine(container.Inject(new dbq()));

        ItemCategoryObserverEngine itemCategoryEngine = container.Inject(new ItemCategoryObserverEngine(new ItemCategoryObserver(_itemCategorySource)));
        _AddEngine(itemCategoryEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(itemCategoryEngine);

        _AddEngine(container.Inject(new ats()));
        _AddEngine(container.Inject(new bdd()));

        djq keyEngine = container.Inject(new djq());
        _AddEngine(keyEngine);
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(keyEngine);

        eyb rangeEngine = container.Inject(new eyb());
        _AddEngine(rangeEngine);
        _ticker.Add(rangeEngine);
        gnv navEngine = container.Inject(new gnv());
        _AddEngine(navEngine);
        _ticker.Add(navEngine);

        _AddEngine(container.Inject(new eqz()));
        _AddEngine(container.Inject(new ebw()));

        // Shares chargeTracker and cooldownTracker with WeaponDataEngine, LockOnEngine and
        // WeaponCrosshairEngine, and is also ticked.
        bfj chargeCooldownEngine = container.Inject(new bfj(chargeTracker, cooldownTracker));
        _AddEngine(chargeCooldownEngine);
        _ticker.Add(chargeCooldownEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(chargeCooldownEngine);

        euh moduleEngine = container.Inject(new euh(moduleTracker, upgradeTracker, floatTracker));
        _AddEngine(moduleEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(moduleEngine);

        _AddEngine(container.Inject(new aya()));
        _AddEngine(container.Inject(new WeaponStatsEngine()));

        MaterialEngine materialEngine = container.Inject(new MaterialEngine());
        _AddEngine(materialEngine);
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(materialEngine);

        fpz frameEngine = container.Inject(new fpz());
        _AddEngine(frameEngine);
        _ticker.Add(frameEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(frameEngine);

        _AddEngine(container.Inject(new grt(statFeed)));

        ckz limitEngine = container.Inject(new ckz());
        _AddEngine(limitEngine);
        _ticker.Add(limitEngine);

        _AddEngine(container.Inject(new gkq()));

        // Brings together state from the other engines: _crosshairState, a second
        // WeaponStateObserver over weaponState, the shared trackers, a ReloadStateObserver over
        // reloadState, and _aiOrderCallbacks.
        WeaponCrosshairEngine crosshairEngine = container.Inject(new WeaponCrosshairEngine(_crosshairState, new WeaponStateObserver(weaponState), chargeTracker, cooldownTracker, new ReloadStateObserver(reloadState), _aiOrderCallbacks));
        _AddEngine(crosshairEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(crosshairEngine);

        _AddEngine(container.Inject(new ItemSpeedEngine()));
        _AddEngine(container.Inject(new cwr()));
        _AddEngine(container.Inject(new awy()));
        _AddEngine(container.Inject(new dvv()));
        _AddEngine(container.Inject(new gt()));
        _AddEngine(container.Inject(new dnd()));
        _AddEngine(container.Inject(new gus()));

        fyd minorEngine = container.Inject(new fyd());
        _AddEngine(minorEngine);
        _ticker.Add(minorEngine);

        _AddEngine(container.Inject(new bfq(container.Build<ForceLimiter>(), container.Build<InputProvider>())));
        _AddEngine(container.Inject(new th(container.Build<InputProvider>())));

        bcs messageEngine = container.Inject(new bcs());
        _AddEngine(messageEngine);
        _ticker.Add(messageEngine);

        _AddEngine(container.Inject(new cfj()));

        SpawnEngine spawnEngine = container.Inject(new SpawnEngine());
        _AddEngine(spawnEngine);
        _ticker.Add(spawnEngine);

        _AddEngine(container.Inject(new HovercraftPhysicsEngine()));
        // HoverEngine is constructed without Inject, so the ForceLimiter passed here is its only
        // dependency from the container.
        _AddEngine(new HoverEngine(container.Build<ForceLimiter>()));

        ara alertEngine = container.Inject(new ara());
        _AddEngine(alertEngine);
        _ticker.Add(alertEngine);

        _AddEngine(container.Inject(new dro(container.Build<InputProvider>())));
        _AddEngine(container.Inject(new dea()));
        _AddEngine(container.Inject(new csc()));

        brc objectEngine = container.Inject(new brc());
        _AddEngine(objectEngine);
        _ticker.Add(objectEngine);

        dpk offsetEngine = container.Inject(new dpk());
        _AddEngine(offsetEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(offsetEngine);

        _AddEngine(container.Inject(new bie()));
        _AddEngine(container.Inject(new csg()));
        _AddEngine(container.Inject(new dnb()));
        _AddEngine(container.Inject(new dde()));
        _AddEngine(new cvt());
        _AddEngine(container.Inject(new afe()));
        _AddEngine(container.Inject(new hdt()));
        _AddEngine(container.Inject(new ago()));
        _AddEngine(container.Inject(new gbw()));
        _AddEngine(container.Inject(new ggf(container.Build<InputProvider>())));
        _AddEngine(container.Inject(new drx()));
        _AddEngine(container.Inject(new elc(serviceRequestFactory)));
        _AddEngine(container.Inject(new gld(serviceRequestFactory)));

        // Called at this point, so aerofoil and hover engines are added to the Svelto root between
        // the engines above and lb below.
        _UseAerofoilSystems();
        _UseHoverSystems();

        lb loopEngine = container.Inject(new lb());
        _AddEngine(loopEngine);
        _ticker.Add(loopEngine);

        _AddEngine(container.Inject(new dfe()));
        _AddEngine(new WeaponPowerUpgradeEngine(container.Build<IServiceRequestFactory>()));
        _AddEngine(container.Inject(new ArtilleryEngine()));
        _AddEngine(container.Inject(new ags()));
        _AddEngine(container.Inject(new om(new EventObservableObserver(_eventObservable))));
        _AddEngine(container.Inject(new cdl()));
        _AddEngine(container.Inject(new zn()));
        _AddEngine(container.Inject(new bql()));

        eyt toggleEngine = container.Inject(new eyt(new BoolObserver(_boolObservable)));
        _AddEngine(toggleEngine);
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(toggleEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(toggleEngine);

        // These engines are built with new instead of Inject. Each gets its dependencies,
        // including the IDamageReporter binding, from explicit Build calls.
        MachineDamageEventEngine damageEventEngine = new MachineDamageEventEngine(container.Build<MachineEvents>(), eventBroadcaster, container.Build<IDamageReporter>());
        _AddEngine(damageEventEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(damageEventEngine);

        TeamBaseCaptureProgressEngine damageReportEngine = new TeamBaseCaptureProgressEngine(container.Build<IDamageReporter>(), eventBroadcaster);
        _AddEngine(damageReportEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(damageReportEngine);

        HealthRegenEngine healthRegenEngine = container.Inject(new HealthRegenEngine());
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(healthRegenEngine);
        _AddEngine(healthRegenEngine);

        // Registered with the Svelto root through _AddEngine and also with the legacy root, so
        // both roots drive this one instance.
        cpz sharedEngine = container.Inject(new cpz());
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(sharedEngine);
        _AddEngine(sharedEngine);
        enginesRoot.AddEngine(sharedEngine);

        _AddEngine(new asi(container.Build<IPlayerDirectory>()));

        TutorialAnalyticsEngine analyticsEngine = new TutorialAnalyticsEngine(container.Build<IAnalyticsSender>(), container.Build<ITutorialController>());
        _AddEngine(analyticsEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(analyticsEngine);

        Simulation.Hardware.Cosmetic.ExhaustEffectEngine exhaustEffectEngine = new Simulation.Hardware.Cosmetic.ExhaustEffectEngine();
        _AddEngine(exhaustEffectEngine);
        Simulation.Hardware.MachineMotorDetectionEngine machineMotorDetectionEngine = container.Inject(new Simulation.Hardware.MachineMotorDetectionEngine());
        _AddEngine(machineMotorDetectionEngine);

        EventQueueEngine queueEngine = new EventQueueEngine(eventQueue);
        _AddEngine(queueEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(queueEngine);

        eay machineEngine = new eay(container.Build<MachineEvents>(), _machineObservable, container.Build<EnvironmentSet>(), container.Build<ColliderSet>());
        _AddEngine(machineEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(machineEngine);

        ApplicationQuitPauseEngine pauseEngine = new ApplicationQuitPauseEngine(serviceRequestFactory, container.Build<IPauseGate>());
        _AddEngine(pauseEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(pauseEngine);

        // The hub links four engines created earlier in this method. LinkEngines must run after
        // all four exist: fdg, the ckd floatEngine, hitReportEngine and crosshairEngine.
        SignalEngineHub signalHub = new SignalEngineHub();
        fdg signalEngine = new fdg(signalHub);
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(signalEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(signalEngine);
        _AddEngine(signalEngine);
        signalHub.LinkEngines(signalEngine, floatEngine, hitReportEngine, crosshairEngine);

        cql sourceEngine = new cql();
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(sourceEngine);
        _AddEngine(sourceEngine);

        _AddEngine(new fnl(serviceRequestFactory));
        _AddEngine(new fop(container.Build<IDamageReporter>()));
        _AddEngine(new akd());
        _AddEngine(container.Inject(new TargetingEngine()));
        _AddEngine(new MachineSpeedEngine(serviceRequestFactory));
        _AddEngine(new SpeedometerEngine(gameObjectFactory, container.Build<IFrameworkLifecycle>()));
        _AddEngine(new AltitudeDisplayEngine(serviceRequestFactory, container.Build<TerrainReferenceHeightService>()));
        _AddEngine(new AltimeterHudEngine(gameObjectFactory));
        // MachineDestroyEngine gets the entityFunctions generated at the start of this method
        // along with several container-resolved services.
        _AddEngine(container.Inject(new MachineDestroyEngine(new MachineDestroyedObserver(container.Build<MachineDestroyedObservable>()), entityFunctions, container.Build<MachineMapService>(), container.Build<ICommandFactory>(), container.Build<IPlayerIdentityMap>(), container.Build<IPlayerDirectory>(), container.Build<WeaponTickerService>(), container.Build<MachineTickerRegistry>(), container.Build<VehicleAssembler>())));
        _AddEngine(new hcv());
        _AddEngine(new fcs(container.Build<djf>()));

        // The machine and AI engines follow every engine above. The subclass's AddEngines hook
        // runs last, after all base engines.
        _UseMachineSystems(eventBroadcaster);
        _UseAiSystems();
        AddEngines();
    }

    void _UseMachineSystems(EventBroadcaster eventBroadcaster)
    {
        _AddEngine(new edd());
        _AddEngine(new bmo());
        IDtuListener dtuListener = container.Build<IDtuListener>();
        enginesRoot.AddComponent(dtuListener);
        // navigationService is already set because _CreateLegacyEnginesRoot runs before this step.
        // The same dtuListener is also added to the legacy root just above.
        _AddEngine(new bee(navigationService, dtuListener, container.Build<fem>()));
        _AddEngine(new ezq(container.Build<IServiceRequestFactory>()));
        SyncRelay syncRelay = new SyncRelay(_syncSource);
        MachineEvents machineEvents = container.Build<MachineEvents>();
        // Gets the shared eventBroadcaster, the MachineEvents binding and a SyncRelay over
        // _syncSource. It listens for both initialization and destruction.
        ServerEventCommandRegistrationEngine machineEventEngine = container.Inject(new ServerEventCommandRegistrationEngine(eventBroadcaster, machineEvents, syncRelay));
        _AddEngine(machineEventEngine);
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(machineEventEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(machineEventEngine);
    }

    /// <summary>
    /// All five hover engines are injected and added to the Svelto root only. None is ticked.
    /// </summary>
    void _UseHoverSystems()
    {
        _AddEngine(container.Inject(new foz()));
        _AddEngine(container.Inject(new cld()));
        _AddEngine(container.Inject(new ShipHoverEngine()));
        _AddEngine(container.Inject(new HoverInputEngine(container.Build<InputProvider>())));
        _AddEngine(container.Inject(new but()));
    }

    /// <summary>
    /// Aerofoil engines are added to the Svelto root only. Of these, only dcl and aob register for
    /// destruction notifications.
    /// </summary>
    void _UseAerofoilSystems()
    {
        dcl firstEngine = container.Inject(new dcl());
        _AddEngine(firstEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(firstEngine);
        _AddEngine(container.Inject(new AerofoilEngine()));
        _AddEngine(container.Inject(new eht()));
        aob lastListeningEngine = container.Inject(new aob());
        _AddEngine(lastListeningEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(lastListeningEngine);
        _AddEngine(container.Inject(new fpd()));
    }

		/// <summary>
		/// Creates the legacy root and sets navigationService, both used by later steps. Engines
		/// here go to enginesRoot, and some are also ticked. Only the ff instance is added to the
		/// Svelto root as well. Ends with the subclass's AddEnginesAndComponents hook.
		/// </summary>
		void _CreateLegacyEnginesRoot()
    {
        enginesRoot = new Svelto.ES.Legacy.EnginesRoot();
        // fem is bound AsSingle to ajp. It is passed to abw here and resolved again for bee in
        // _UseMachineSystems.
        fem registry = container.Build<fem>();
        navigationService = container.Build<NavigationService>();
        gkg firstComponent = container.Inject(new gkg());
        bqt secondComponent = container.Inject(new bqt());
        abw thirdComponent = container.Inject(new abw(registry));
        // The components are listed in reverse order of creation: abw, then bqt, then gkg.
        ComponentRegistrationEngine registrationEngine = new ComponentRegistrationEngine(container.Build<cvp>(), new IRegistrableComponent[] { thirdComponent, secondComponent, firstComponent });
        enginesRoot.AddEngine(registrationEngine);
        _ticker.Add(registrationEngine);
        ann tickingEngine = container.Inject(new ann());
        enginesRoot.AddEngine(tickingEngine);
        _ticker.Add(tickingEngine);
        enginesRoot.AddEngine(new eqp(container.Build<IGameModeService>()));
        // The ff resolved here wraps _feedSource. It is added to the legacy root as both engine
        // and component, and to the Svelto root.
        ff feedEngine = container.Build<ff>();
        enginesRoot.AddEngine(feedEngine);
        enginesRoot.AddComponent(feedEngine);
        _AddEngine(feedEngine);
        // Added to the ticker only, not to either engine root.
        ein tickable = container.Build<ein>();
        _ticker.Add(tickable);
        // Legacy root only. It is not ticked.
        SupernovaAudioEngine supernovaAudioEngine = container.Inject(new SupernovaAudioEngine());
        enginesRoot.AddEngine(supernovaAudioEngine);
        AddEnginesAndComponents();
    }

    /// <summary>
    /// Adds the AI engines to the Svelto root. cwp gets its own BoolObserver over _boolObservable.
    /// eij and egs wait for initialization, ggm waits for destruction, and gae is ticked.
    /// </summary>
    void _UseAiSystems()
    {
        cwp boolEngine = container.Inject(new cwp(new BoolObserver(_boolObservable)));
        _AddEngine(boolEngine);
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(boolEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(boolEngine);
        _AddEngine(container.Inject(new Simulation.AI.AIWaypointEngine()));
        eij initEngine = container.Inject(new eij());
        _AddEngine(initEngine);
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(initEngine);
        gae tickedEngine = container.Inject(new gae());
        _AddEngine(tickedEngine);
        _ticker.Add(tickedEngine);
        _AddEngine(container.Inject(new qp()));
        ggm destroyedEngine = container.Inject(new ggm());
        _AddEngine(destroyedEngine);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(destroyedEngine);
        _AddEngine(container.Inject(new AiWeaponOrderEngine(_aiOrderCallbacks, container.Build<ICommandFactory>())));
        egs lateInitEngine = container.Inject(new egs());
        _AddEngine(lateInitEngine);
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(lateInitEngine);
        _AddEngine(container.Inject(new flm()));
    }

    /// <summary>
    /// Runs after every engine is registered. It builds the controllers, runs the startup sequence,
    /// registers more destruction listeners, adds two late bindings, builds one fixed entity, and
    /// calls WarmUpFactories last.
    /// </summary>
    void _UseControllers()
    {
        // The results are discarded, so these calls are made only for the construction and
        // injection they cause.
        container.Build<ama>();
        container.Build<ahd>();
        container.Build<eeh>();
        container.Build<dgv>();
        container.Build<ciq>();
        // The startup sequence runs during composition, before OnContextCreated has injected any
        // scene MonoBehaviour.
        StartupSequenceRunner startupRunner = container.Build<StartupSequenceRunner>();
        startupRunner.RunStartupSequence();
        container.Inject(new WeaponViewInitializer());
        _consoleCommandRegistrar = container.Inject(new ConsoleCommandRegistrar());
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(_consoleCommandRegistrar);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(container.Inject(new CommandRegistrationInitializer()));
        _loggingTask = container.Build<LoggingTask>();
        // _loggingTask is typed as GameCommand, so it is cast to be registered. The resolved
        // LoggingTask must implement IWaitForFrameworkDestruction, otherwise this cast throws.
        _frameworkDestructionNotifier.AddFrameworkDestructionListener((IWaitForFrameworkDestruction) _loggingTask);
        _lifecycleListener = container.Inject(new InstallerFrameworkLifecycleListener());
        _frameworkDestructionNotifier.AddFrameworkInitializationListener(_lifecycleListener);
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(_lifecycleListener);
        container.Inject(new dth());
        container.Inject(new wd());
        _statusMonitor = container.Inject(new daz());
        container.Build<IStatEvents>();
        // Bound only now, after every engine above was injected. Only objects resolved after this
        // point can get these instances from the container.
        DamageReportListener damageListener = new DamageReportListener(container.Build<IDamageReporter>());
        container.Bind<DamageReportListener>().AsInstance(damageListener);
        ColliderPlayerMap colliderMap = new ColliderPlayerMap(container.Build<ColliderSet>(), container.Build<IPlayerIdentityMap>());
        container.Bind<ColliderPlayerMap>().AsInstance(colliderMap);
        container.Bind<IMessageHandler>();
        abe destructionListener = container.Inject(new abe());
        _frameworkDestructionNotifier.AddFrameworkDestructionListener(destructionListener);
        adq implementor = new adq();
        // Builds a gdg entity with the fixed ID 300 and one adq implementor, through the shared
        // factory bound from the Svelto root.
        container.Build<IEntityFactory>().BuildEntity<gdg>(300, new object[] { implementor });
        WarmUpFactories();
    }

    /// <summary>
    /// Runs inside the constructor before Compose, clearing static and singleton state left by a
    /// previous installer.
    /// </summary>
    void _ResetStatics()
    {
        gsn.ResetStatics();
        gbu.ResetStatics();
        djn.ResetStatics();
        ConnectionInfoHolder.ResetInstance();
        MessageBroker.ResetInstance();
    }

    /// <summary>
    /// SetupHud runs first. Listeners registered for initialization, such as CrosshairState,
    /// TauntEngine and the AI engines, are notified only after the subclass has built the HUD.
    /// </summary>
    void _OnInitialized()
    {
        SetupHud();
        _frameworkDestructionNotifier.NotifyFrameworkInitialized();
    }
}
