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

/// <summary>
/// Binds the match's services and repositories, then registers engines, startup tasks and the HUD.
/// </summary>
internal sealed class GameInstaller : BaseInstaller
{
	protected override void BindServices()
	{
		Container().BindSelf<SessionService>();
		Container().Bind<InputHandler>().AsSingle<KeyboardInputHandler>();
		Container().Bind<ScoreTracker>().AsSingle<ScoreTrackerImpl>();
		Container().Bind<Svelto.ServiceLayer.IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
		Container().Bind<PlayerContext>().AsSingle<PlayerContextImpl>();
		Container().BindSelf<RobotNameWriterPresenter>();
		Container().Bind<NameProvider>().AsInstance(new NameProviderImpl(new NameDataSource(Container(), true)));
		Container().Bind<ChatService>().AsSingle<ChatServiceImpl>();
		Container().Bind<ClockService>().AsSingle<ClockServiceImpl>();
		Container().BindSelf<StatusPresenter>();
		Container().Bind<FrameTaskBase>().AsSingle<InventoryServiceImpl>();
		Container().BindSelf<MatchPresenter>();
		Container().BindSelf<LobbyPresenter>();
		Container().BindSelf<CharacterInputRelay>();
		Container().BindSelf<HudPresenter>();
		Container().BindSelf<PlayerStatsPresenter>();
		Container().BindSelf<ChatPresenter>();
		Container().BindSelf<RoundPresenter>();
		Container().BindSelf<ScorePresenter>();
		Container().Bind<CubeSpawnService>().AsSingle<CubeSpawnServiceImpl>();
		Container().BindSelf<TeamPresenter>();
		Container().Bind<IGuiComponentFactory>().AsSingle<AudioServiceImpl>();
		Container().BindSelf<MinimapPresenter>();
		Container().BindSelf<ArmorEvents>();
		// MinimapPresenter is also bound above.
		Container().BindSelf<MinimapPresenter>();
		Container().BindSelf<TimerPresenter>();
		Container().BindSelf<CameraPresenter>();
		Container().Bind<BaseVisualsService>().AsSingle<NetworkServiceImpl>();
		Container().BindSelf<LoadingPresenter>();
	}

	/// <summary>
	/// The startup step is injected before it is queued so its dependencies are set when it runs.
	/// </summary>
	protected override void RegisterStartupStep()
	{
		StartupStep startupStep = Container().Inject(new StartupStep());
		startupTasks.Add(startupStep);
	}

	protected override void BindRepositories()
	{
		Container().Bind<EventBroadcaster>().AsSingle<RepositoryServiceImpl>();
		Container().Bind<ProfileRepository>().AsSingle<ProfileRepositoryImpl>();
		Container().Bind<InventoryRepository>().AsSingle<InventoryRepositoryImpl>();
		Container().Bind<MatchRepository>().AsSingle<MatchRepositoryImpl>();
	}

	protected override void AddEngines()
	{
		// The arena engine and projectile engine are also registered as destruction listeners so
		// they are told when the framework tears down; the damage engine is not.
		EngineContext engineContext = new EngineContext(contextRoot);
		ArenaEngine arenaEngine = Container().Inject(new ArenaEngine(true, engineContext));
		enginesRoot.AddEngine(arenaEngine);
		contextNotifier.AddFrameworkDestructionListener(arenaEngine);
		ProjectileEngine2 projectileEngine = new ProjectileEngine2(Container().Build<EntityBuilder>());
		enginesRoot.AddEngine(projectileEngine);
		contextNotifier.AddFrameworkDestructionListener(projectileEngine);
		DamageEngine damageEngine = new DamageEngine(Container().Build<EntityBuilder>());
		enginesRoot.AddEngine(damageEngine);
	}

	protected override void AddEnginesAndComponents()
	{
		// Builds that do not implement IScreenState become null through "as"; the array then holds
		// nulls.
		screenStates.Register(new IScreenState[]
		{
			Container().Build<InputHandler>() as IScreenState,
			Container().Build<ITutorialController>() as IScreenState,
			Container().Build<ClockEngine>(),
			Container().Build<ScoreEngine>(),
			Container().Build<TeamEngine>()
		});
		SightEngine sightEngine = Container().Inject(new SightEngine());
		EngineHost().AddEngine(sightEngine);
		PlayerEngine playerEngine = Container().Inject(new PlayerEngine());
		EngineHost().AddEngine(playerEngine);
		// Engines added to startupTasks are both running engines and startup steps; equalizer and
		// sight engines are only engines.
		startupTasks.Add(playerEngine);
		CubeEngine cubeEngine = Container().Inject(new CubeEngine());
		EngineHost().AddEngine(cubeEngine);
		startupTasks.Add(cubeEngine);
		EqualizerEngine equalizerEngine = Container().Inject(new EqualizerEngine());
		EngineHost().AddEngine(equalizerEngine);
		StructureEngine structureEngine = Container().Inject(new StructureEngine());
		EngineHost().AddEngine(structureEngine);
		startupTasks.Add(structureEngine);
		ShieldEngine shieldEngine = Container().Inject(new ShieldEngine());
		EngineHost().AddEngine(shieldEngine);
		startupTasks.Add(shieldEngine);
		BeamEngine beamEngine = new BeamEngine();
		EngineHost().AddEngine(beamEngine);
		startupTasks.Add(beamEngine);
		TargetEngine targetEngine = new TargetEngine();
		EngineHost().AddEngine(targetEngine);
		startupTasks.Add(targetEngine);
		CubeComponent cubeComponent = Container().Build<CubeComponent>();
		EngineHost().AddComponent(cubeComponent);
		CharacterInputRelay inputRelay = Container().Build<CharacterInputRelay>();
		EngineHost().AddComponent(inputRelay);
		ComponentBase componentBase = Container().Build<ComponentBase>();
		EngineHost().AddComponent(componentBase);
		CameraPresenter cameraPresenter = Container().Build<CameraPresenter>();
		EngineHost().AddComponent(cameraPresenter);
	}

	protected override void SetupHud()
	{
		// The HUD is the first child of the built object, not the built root itself.
		GameObject gameObject = gameObjectFactory.Build(StringLookup.Get(115372990)).transform.GetChild(0).gameObject;
		HudInitializer hudInitializer = Container().Inject(new HudInitializer());
		hudInitializer.Setup(gameObject, Container());
		HudTestModeGravityFactory hudTestModeGravityFactory = new HudTestModeGravityFactory(gameObjectFactory, Container().Build<IEntityFactory>());
		hudTestModeGravityFactory.Build();
	}

	protected override void WarmUpFactories()
	{
		Container().Build<NameProvider>();
		Container().Build<LoadingPresenter>();
	}
}
