/*
 * Four relay and launcher checks built on an IoC container. ImpactExecutor sends an impact command
 * out as a single FireMiss event. PlanetEventListener's layer moves only on primary join requests.
 * LevelSelector turns on the first root whose name matches and throws for an unknown one.
 * PitGameModeLauncher builds the pit prefab through the scene and sets the game mode.
 */
using RCNetwork.Events;
using Svelto.Command;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class MatchRelayTests
{
    [Fact]
    public void ImpactExecutorRoutesTheImpactAsTheFireMissReply()
    {
        IoCContainer container = new IoCContainer();
        container.Bind<IConnectionHandler>().AsSingle<GameServerConnection>();
        container.Bind<EventBroadcaster>().AsSingle<RepositoryServiceImpl>();
        // The command factory gets the container so the commands it builds are injected from the
        // same bindings.
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));
        ImpactCommand impact = new ImpactCommand { shooterId = 4 };

        container.Build<ICommandFactory>().Build<ImpactExecutor>().Inject(impact).Execute();

        // Exactly one FireMiss event was raised on the connection, and its payload equals the
        // serialized impact.
        Assert.Equal(impact.Serialize(), Assert.Single(ServerPhoton.Raised(container.Build<IConnectionHandler>(), NetworkEvent.FireMiss)));
    }

    [Fact]
    public void PlanetLayerMovesOnEachPrimaryJoinRequestOnly()
    {
        IoCContainer container = new IoCContainer();
        container.BindSelf<EventRelay>();
        container.Bind<LayerProvider>().AsSingle<PlanetEventListener>();
        LayerProvider layer = container.Build<LayerProvider>();
        JoinRequest join = new JoinRequest(null, null, null, null);

        container.Build<EventRelay>().RaisePrimary(join);
        container.Build<EventRelay>().RaiseSecondary(join);
        container.Build<EventRelay>().RaisePrimary(join);

        // Two primary requests and one secondary request give a layer of 2.
        Assert.Equal(2, layer.GetLayer());
    }

    [Fact]
    public void LevelSelectorActivatesTheFirstRootOfTheLevelAndFailsForAnUnknownLevel()
    {
        using GuiScene scene = new GuiScene();
        LevelSelectionServerBehaviour levels = scene.Add<LevelSelectionServerBehaviour>("levels");
        // Two roots share the name "canyon"; only the first of them, at index 1, should turn on.
        levels.levelRoots = new[] { scene.Make("desert", levels.gameObject, false), scene.Make("canyon", levels.gameObject, false), scene.Make("canyon", levels.gameObject, false) };
        LevelSelector selector = new LevelSelector();

        selector.SelectLevel("canyon");
        Assert.Equal((false, true, false), (levels.levelRoots[0].activeSelf, levels.levelRoots[1].activeSelf, levels.levelRoots[2].activeSelf));
        // The unknown level throws, yet GetCurrentLevel already reports "moon" afterwards.
        Assert.Throws<System.Exception>(() => selector.SelectLevel("moon"));
        Assert.Equal("moon", selector.GetCurrentLevel());
    }

    [Fact]
    public void PitLauncherBuildsThePitAndSetsTheSessionToPit()
    {
        using GuiScene scene = new GuiScene();
        // The pit prefab is registered under a looked-up name, and the launcher reaches it through
        // the scene bound below as the factory.
        scene.Prefab(StringLookup.iiz(115410523), scene.Make("pit"));
        IoCContainer container = new IoCContainer();
        container.Bind<Svelto.Factories.IGameObjectFactory>().AsInstance(scene);
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));

        container.Inject(new PitGameModeLauncher()).Launch();

        Assert.Equal("pit(Clone)", scene.lastBuilt.name);
        Assert.Equal(GameModeType.Pit, GameModeService.GetGameModeType());
    }
}
