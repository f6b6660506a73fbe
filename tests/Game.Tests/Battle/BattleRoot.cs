using System;
using System.Collections.Generic;
using Svelto.ECS;
using Svelto.Command;
using Svelto.IoC;
using Svelto.Ticker.Legacy;
using Svelto.ECS.Schedulers.Unity;
using Svelto.Tasks;
using UnityEngine;
using Object = UnityEngine.Object;

// A real EnginesRoot submitted by the engine stand-in's frame loop; Dispose removes the entities,
// stops the shared schedulers' tasks and destroys the GameObjects made meanwhile.
sealed class BattleRoot : IDisposable
{
    readonly HashSet<GameObject> _before;
    public readonly EnginesRoot root;
    public readonly IEntityFactory factory;

    public BattleRoot(params IEngine[] engines)
    {
        // A long frame lets fixed time catch up, so each later 0.02 s frame runs one fixed step.
        FrameLoop.Run(1, 1f);
        _before = new HashSet<GameObject>(FrameLoop.GameObjects());
        root = new EnginesRoot(new UnitySumbmissionEntityViewScheduler());
        factory = root.GenerateEntityFactory();
        foreach (IEngine engine in engines) root.AddEngine(engine);
    }

    // A container with BaseInstaller's bindings of what the battle engines inject.
    public static IoCContainer Container()
    {
        IoCContainer container = new IoCContainer();
        container.Bind<ICommandFactory>().AsInstance(new CommandFactory(container));
        container.BindSelf<EntityBuilder>();
        container.BindSelf<MoverService>();
        container.BindSelf<ProtoniumSystem>();
        container.BindSelf<LayerProvider>();
        container.BindSelf<ConfigData>();
        container.BindSelf<ColliderSet>();
        container.BindSelf<EnvironmentSet>();
        container.BindSelf<TargetGameObjectRegistry>();
        container.BindSelf<TargetAnchors>();
        container.BindSelf<TargetRegistry>();
        container.BindSelf<IFrameworkLifecycle>();
        container.BindSelf<WorldModel>();
        container.Bind<AiOrderCallbacks>().AsInstance(new AiOrderCallbacks());
        return container;
    }

    // The context's ticker (ticks from the frame loop), made on first use.
    public void Tick(ITickableBase tickable)
    {
        if (_ticker == null) _ticker = new ContextTicker();
        _ticker.Add(tickable);
    }

    ContextTicker _ticker;

    public IEntityViewsDB db { get { return root.entityViewsDB; } }

    public void Build<D>(int id, params object[] implementors) where D : IEntityDescriptor, new()
    {
        factory.BuildEntity<D>(id, implementors);
    }

    public static void Run(int frames = 1, float deltaTime = 0.02f)
    {
        FrameLoop.Run(frames, deltaTime);
    }

    public void Dispose()
    {
        // Lets requests in flight get their answer before the schedulers' tasks are stopped.
        FrameLoop.Run(2, 0.02f);
        root.Dispose();
        StandardSchedulers.StopSchedulers();
        foreach (GameObject go in FrameLoop.GameObjects())
            if (!_before.Contains(go) && go.GetComponent<RunnerBehaviour>() == null) Object.Destroy(go);
    }
}
