/*
 * Sets up the game's dependency container and engines by overriding BaseInstaller's steps.
 * BindServices and BindRepositories map interfaces or concrete types to implementations, most of
 * them shared ones made on demand and a few fixed instances made at once. AddEngines and
 * AddEnginesAndComponents create engines, inject their dependencies, hand them to the engine root,
 * the ticker or the framework destruction notifier, and register screen states with the navigation
 * service. SetupHud builds the HUD from a prefab, and WarmUpFactories builds some bindings ahead
 * of use. A container.Build inside BindServices can only resolve types whose bindings already
 * exist at that point.
 */
using Abilities;
using Cameras;
using CinemaDirector.EffectComponents;
using CrimeraMod;
using ExitGames.Client.Photon;
using Robocraft.GUI;
using Simulation;
using Simulation.Amplification;
using Simulation.Combat;
using Simulation.Friends;
using Simulation.GUI;
using Simulation.Grid;
using Simulation.Hardware.Weapons;
using Simulation.Ladders;
using Simulation.Player;
using Simulation.Sight;
using StateManager;
using Svelto.Command;
using Svelto.Context;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Ext.Svelto.ECS.Schedulers.Unity;
using Svelto.Factories;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using Svelto.Tasks.Enumerators;
using UnityEngine;
using Utility;

internal sealed class GameInstaller : BaseInstaller
{
	/// <summary>
	/// BindSelf binds a type to itself. Bind&lt;T&gt;().AsSingle&lt;U&gt;() gives every request for
	/// T one shared U, and AsInstance binds an object that already exists.
	/// </summary>
	protected override void BindServices()
	{
		container.BindSelf<SessionService>();
		container.Bind<InputHandler>().AsSingle<KeyboardInputHandler>();
		container.Bind<ScoreTracker>().AsSingle<ScoreTrackerImpl>();
		container.Bind<Svelto.ServiceLayer.IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
		container.Bind<PlayerContext>().AsSingle<PlayerContextImpl>();
		container.BindSelf<RobotNameWriterPresenter>();
		// This instance is made here at bind time rather than on first request. Its data source
		// receives the container itself and the flag true.
		container.Bind<NameProvider>().AsInstance(new NameProviderImpl(new NameDataSource(container, true)));
		container.Bind<ChatService>().AsSingle<ChatServiceImpl>();
		container.Bind<ClockService>().AsSingle<ClockServiceImpl>();
		container.BindSelf<StatusPresenter>();
		container.Bind<FrameTaskBase>().AsSingle<InventoryServiceImpl>();
		container.BindSelf<MatchPresenter>();
		container.BindSelf<LobbyPresenter>();
		container.BindSelf<CharacterInputRelay>();
		container.BindSelf<HudPresenter>();
		container.BindSelf<PlayerStatsPresenter>();
		container.BindSelf<ChatPresenter>();
		container.BindSelf<RoundPresenter>();
		container.BindSelf<ScorePresenter>();
		// Must stay ahead of the next binding, whose Build of CubeSpawnService needs this binding
		// to be in place.
		container.Bind<CubeSpawnService>().AsSingle<CubeSpawnServiceImpl>();
		// ForwardingCommand joins parties through IPartyController: the same CubeSpawnServiceImpl.
		container.Bind<IPartyController>().AsInstance((CubeSpawnServiceImpl) container.Build<CubeSpawnService>());
		container.BindSelf<TeamPresenter>();
		container.Bind<IGuiComponentFactory>().AsSingle<AudioServiceImpl>();
		container.BindSelf<MinimapPresenter>();
		container.BindSelf<ArmorEvents>();
		container.BindSelf<MinimapPresenter>();
		container.BindSelf<TimerPresenter>();
		container.BindSelf<CameraPresenter>();
		container.Bind<BaseVisualsService>().AsSingle<NetworkServiceImpl>();
		container.BindSelf<LoadingPresenter>();
		// Build runs immediately. Its result is cast explicitly to GuiScreenNavigationService, so
		// any other implementation makes the cast throw InvalidCastException.
		container.Bind<IInputService>().AsInstance((GuiScreenNavigationService) container.Build<NavigationService>());
		container.BindSelf<EventRegistry>();
		container.BindSelf<Svelto.Observer.Observable<CaptureEventArgs>>();
		container.BindSelf<ObserverHub2>();
		container.BindSelf<Svelto.Observer.Observable<ObjectiveVisualStateChange>>();
		container.BindSelf<ObjectiveVisualStateObserver>();
		container.BindSelf<GameModeCommandDispatcher>();
		container.BindSelf<GameModeChangedObserver>();
		container.BindSelf<EventObservable2>();
		container.BindSelf<RobotInfoObserver>();
		container.BindSelf<WeaponRosterObservable>();
		container.BindSelf<InventoryObserver>();
		container.BindSelf<Mothership.HintManagement.BuildModeShortcutHintsObserveable>();
		container.BindSelf<BlockGrid>();
		container.BindSelf<EventRelay>();
		container.BindSelf<Svelto.Observer.Observable<ItemCountChange>>();
		container.BindSelf<ItemCountObserver>();
		container.Bind<LayerProvider>().AsSingle<PlanetEventListener>();
		container.Bind<PowerStateSource>().AsSingle<ItemCountTracker>();
		container.BindSelf<ViewInjector>();
		container.BindSelf<CustomGameScreenPresenter>();
		container.BindSelf<GameModeChoiceController>();
		container.BindSelf<MapVisibilityPresenter>();
		container.BindSelf<RobotInfoPresenter>();
		container.Bind<INavigationService>().AsSingle<WorldModeService>();
		container.Bind<CubeTypeSelector>().AsSingle<CubeTypeSelectorImpl>();
		container.BindSelf<PauseMenuComponent>();
		container.BindSelf<MothershipTutorialMediator>();
		container.BindSelf<EnterPlanetPresenter>();
		container.BindSelf<BattleStatsPresenter>();
		container.BindSelf<MusicController>();
		container.BindSelf<AudioCueController>();
		container.BindSelf<ClanEditorController>();
		container.BindSelf<ConfirmationDialogController>();
		container.BindSelf<CubeColorController>();
		container.BindSelf<CustomGameMapsService>();
		container.BindSelf<EliminationHudBuilder>();
		container.BindSelf<GarageListBuilder>();
		container.BindSelf<LobbyController>();
		container.BindSelf<MatchSessionController>();
		container.BindSelf<RobotUploadPresenter>();
		container.BindSelf<UserAccountService>();
		container.BindSelf<HudSpeedEngine>();
		container.BindSelf<TeamBuffEngine>();
		container.BindSelf<QueueView>();
		container.BindSelf<BusyIndicator>();
		container.BindSelf<MatchmakingService>();
		container.BindSelf<LobbyStateHolder>();
		container.BindSelf<EventBus>();
		container.BindSelf<StateResetter>();
		container.BindSelf<Svelto.Observer.Observable<MachinesReady>>();
		container.BindSelf<MachineObserver>();
		container.Bind<ILobbyServiceLayer>().AsSingle<MatchClock>();
		// The voting screen reaches the music through IMusicPresenter: the same MusicController.
		container.Bind<IMusicPresenter>().AsInstance(container.Build<MusicController>());
		container.BindSelf<BattleArenaRules>();
		container.BindSelf<TeamModeRules>();
		container.BindSelf<GameModeEventSource>();
		container.BindSelf<NetworkEvents>();
		container.BindSelf<BayChangedObserver>();
		container.BindSelf<RobotUploadEligibility>();
		// MachineMap resolves to the object the container builds for BlockGrid, which is bound
		// earlier in this method. Both types therefore reach the same grid wherever BlockGrid's
		// binding is shared.
		container.Bind<MachineMap>().AsInstance(container.Build<BlockGrid>());
		container.BindSelf<SelectedBayRobotProvider>();
		container.BindSelf<GarageRobotStore>();
		container.BindSelf<Mothership.GhostCubeSource>();
		container.BindSelf<Mothership.CubeLocationService>();
		container.BindSelf<Mothership.CubeCategoryController>();
		container.BindSelf<Mothership.CubeTypeAvailability>();
		container.BindSelf<Mothership.ToolbarLocker>();
		container.BindSelf<Mothership.ToolModeController>();
		container.BindSelf<Services.Gui.LoadingScreenController>();
		container.BindSelf<Services.Gui.RobotRebuildService>();
		container.BindSelf<CpuGaugePresenter>();
		container.BindSelf<Svelto.Observer.Observable<IndexedHealthChange>>();
		container.BindSelf<BattleArenaHealthObserver>();
		container.BindSelf<HealthDisplayController>();
		container.BindSelf<Svelto.Observer.Observable<Simulation.TeamBuff.BuffAppliedSnapshot>>();
		container.BindSelf<Simulation.TeamBuff.BuffAppliedObserver>();
		container.Bind<Simulation.TeamBuff.IDispatchBuffEffective>().AsSingle<Simulation.TeamBuff.BuffEffectiveDispatcher>();
		container.BindSelf<ObserverFactory>();
		container.BindSelf<CubeEventSource>();
		container.BindSelf<CubeSlotRegistry>();
		container.BindSelf<GroundHeightRegistry>();
		container.BindSelf<EventSystem.DataStructures.EventSystemEntitiesFactory>();
		container.BindSelf<CustomGameOptionComponentsBuilder>();
		container.BindSelf<PlatformIdentityService>();
		container.BindSelf<CrossPromotionLinkPresenter>();
		container.BindSelf<AbilityDispatchService>();
		container.BindSelf<AbilityQueueService>();
		container.BindSelf<PlayerValueStore>();
		container.BindSelf<BattleArenaBuilder>();
		container.BindSelf<Simulation.BattleArena.TargetTeamLinks>();
		container.BindSelf<EventDispatcher>();
		container.BindSelf<BlockPlacementService>();
		container.BindSelf<CooldownService>();
		container.BindSelf<FrameDispatcher>();
		container.BindSelf<PreviewCameraController>();
		container.BindSelf<SocialService>();
		container.BindSelf<PartyInviteBinder>();
		container.BindSelf<JoinGroupTabComponent>();
		container.BindSelf<RoboPassViewFactory>();
		container.BindSelf<DataListProvider>();
		container.BindSelf<Simulation.Factions.ActionHandler>();
		container.BindSelf<gzs>();
		container.BindSelf<cqe>();
	}

	/// <summary>
	/// A step made with new has its [Inject] members filled by container.Inject, and only the
	/// filled step is added to the ticker.
	/// </summary>
	protected override void RegisterStartupStep()
	{
		StartupStep startupStep = container.Inject(new StartupStep());
		_ticker.Add(startupStep);
	}

	/// <summary>
	/// Binds four repository interfaces, each to one shared implementation.
	/// </summary>
	protected override void BindRepositories()
	{
		container.Bind<EventBroadcaster>().AsSingle<RepositoryServiceImpl>();
		container.Bind<ProfileRepository>().AsSingle<ProfileRepositoryImpl>();
		container.Bind<InventoryRepository>().AsSingle<InventoryRepositoryImpl>();
		container.Bind<MatchRepository>().AsSingle<MatchRepositoryImpl>();
	}

	/// <summary>
	/// Engines made with new get their [Inject] members through container.Inject before they are
	/// added; the projectile and damage engines skip Inject. The arena, projectile and capture
	/// progress engines are also given to the destruction notifier, so they hear about framework
	/// teardown.
	/// </summary>
	protected override void AddEngines()
	{
		EngineContext engineContext = new EngineContext(_engineData);
		ArenaEngine arenaEngine = container.Inject(new ArenaEngine(true, engineContext));
		_AddEngine(arenaEngine);
		_frameworkDestructionNotifier.AddFrameworkDestructionListener(arenaEngine);
		ProjectileEngine2 projectileEngine = new ProjectileEngine2(container.Build<EntityBuilder>());
		_AddEngine(projectileEngine);
		_frameworkDestructionNotifier.AddFrameworkDestructionListener(projectileEngine);
		DamageEngine damageEngine = new DamageEngine(container.Build<EntityBuilder>());
		_AddEngine(damageEngine);
		_AddEngine(container.Inject(new PlayerHoverEngine(container.Build<InputProvider>())));
		_AddEngine(container.Inject(new MapVisibilitySpotRangeEngine()));
		CaptureProgressEngine captureProgressEngine = container.Inject(new CaptureProgressEngine(container.Build<ObserverHub2>()));
		_AddEngine(captureProgressEngine);
		_frameworkDestructionNotifier.AddFrameworkDestructionListener(captureProgressEngine);
		_AddEngine(container.Inject(new CaptureViewEngine(container.Build<ObserverHub2>(), container.Build<ObjectiveVisualStateObserver>())));
		_AddEngine(container.Inject(new TeamViewEngine(container.Build<EventRegistry>())));
		_AddEngine(container.Inject(new TeamVisualsEngine(container.Build<EventRegistry>())));
		_AddEngine(container.Inject(new CampaignDifficultyEngine()));
		_AddEngine(container.Inject(new CampaignTimerEngine()));
		_AddEngine(container.Inject(new TimerEngine(container.Build<IServiceRequestFactory>(), container.Build<IInputService>(), container.Build<LocalizationSource>())));
		_AddEngine(container.Inject(new ButtonPressedEngine()));
		_AddEngine(container.Inject(new ItemLabelAnimationEngine(container.Build<ItemCountObserver>())));
		_AddEngine(container.Inject(new MachinePreviewEngine(container.Build<FrameworkEventBus>())));
		// Kept in a variable because it is also registered as a screen state below. Its vote
		// observer is made here with new rather than taken from the container.
		VotingAfterBattleEngine votingEngine = container.Inject(new VotingAfterBattleEngine(container.Build<InventoryObserver>(), container.Build<EventBroadcasterService>(), new AfterBattleVoteObserver(container.Build<HintEventObservable>()), container.Build<FrameworkEventBus>(), gameObjectFactory));
		_AddEngine(votingEngine);
		// The battle's screens, shown when the stats or the voting after the battle are navigated to.
		navigationService.RegisterScreenStates(new IScreenState[] { container.Build<BattleStatsPresenter>(), votingEngine });
		// The custom game, pause and tutorial screens; the play screen is registered by its dialogue
		// (EnterPlanetDialogue), which comes with the garage's scene.
		navigationService.RegisterScreenStates(new IScreenState[] { container.Build<CustomGameScreenPresenter>(), container.Build<PauseMenuComponent>(), container.Build<MothershipTutorialMediator>() });
	}

	protected override void AddEnginesAndComponents()
	{
		// The input handler and tutorial controller are converted with as. An object that does not
		// implement IScreenState becomes a null entry in this array.
		navigationService.RegisterScreenStates(new IScreenState[]
		{
			container.Build<InputHandler>() as IScreenState,
			container.Build<ITutorialController>() as IScreenState,
			container.Build<ClockEngine>(),
			container.Build<ScoreEngine>(),
			container.Build<TeamEngine>()
		});
		// Every engine here goes into the engine root. The player, cube, structure, shield, beam
		// and target engines also go to the ticker, while sight and equalizer do not. Beam and
		// target are made with new alone and receive no injected members.
		SightEngine sightEngine = container.Inject(new SightEngine());
		enginesRoot.AddEngine(sightEngine);
		PlayerEngine playerEngine = container.Inject(new PlayerEngine());
		enginesRoot.AddEngine(playerEngine);
		_ticker.Add(playerEngine);
		CubeEngine cubeEngine = container.Inject(new CubeEngine());
		enginesRoot.AddEngine(cubeEngine);
		_ticker.Add(cubeEngine);
		EqualizerEngine equalizerEngine = container.Inject(new EqualizerEngine());
		enginesRoot.AddEngine(equalizerEngine);
		StructureEngine structureEngine = container.Inject(new StructureEngine());
		enginesRoot.AddEngine(structureEngine);
		_ticker.Add(structureEngine);
		ShieldEngine shieldEngine = container.Inject(new ShieldEngine());
		enginesRoot.AddEngine(shieldEngine);
		_ticker.Add(shieldEngine);
		BeamEngine beamEngine = new BeamEngine();
		enginesRoot.AddEngine(beamEngine);
		_ticker.Add(beamEngine);
		TargetEngine targetEngine = new TargetEngine();
		enginesRoot.AddEngine(targetEngine);
		_ticker.Add(targetEngine);
		// Components are taken from the container and added only after all the engines.
		CubeComponent cubeComponent = container.Build<CubeComponent>();
		enginesRoot.AddComponent(cubeComponent);
		CharacterInputRelay inputRelay = container.Build<CharacterInputRelay>();
		enginesRoot.AddComponent(inputRelay);
		ComponentBase componentBase = container.Build<ComponentBase>();
		enginesRoot.AddComponent(componentBase);
		CameraPresenter cameraPresenter = container.Build<CameraPresenter>();
		enginesRoot.AddComponent(cameraPresenter);
	}

	protected override void SetupHud()
	{
		// Builds the HUD prefab and uses its first child as the HUD root. A prefab without
		// children makes GetChild(0) throw.
		GameObject gameObject = gameObjectFactory.Build(StringLookup.Get(115372990)).transform.GetChild(0).gameObject;
		HudInitializer hudInitializer = container.Inject(new HudInitializer());
		hudInitializer.Setup(gameObject, container);
		// Made after the HUD is set up, from the game object factory and the container's entity
		// factory.
		HudTestModeGravityFactory hudTestModeGravityFactory = new HudTestModeGravityFactory(gameObjectFactory, container.Build<IEntityFactory>());
		hudTestModeGravityFactory.Build();
	}

	/// <summary>
	/// Builds these six bindings ahead of use and discards the results. For shared bindings this
	/// creates the instance here rather than at first request.
	/// </summary>
	protected override void WarmUpFactories()
	{
		container.Build<NameProvider>();
		container.Build<LoadingPresenter>();
		container.Build<TeamBuffEngine>();
		container.Build<AudioCueController>();
		container.Build<CubeColorController>();
		container.Build<MatchSessionController>();
	}
}
