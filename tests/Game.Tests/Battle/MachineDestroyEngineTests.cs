using System;
using Simulation.Hardware;
using Simulation.Hardware.Weapons;
using Simulation.RenderingLimits;
using Simulation.SinglePlayer;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.IoC;
using UnityEngine;
using Xunit;

public class MachineDestroyEngineTests
{
    sealed class Pilot : IOwnerTeamIdComponent, IMachineCollidersComponent, IRemoveEntityComponent, IMachineOwnerComponent
    {
        public int ownerTeamId { get; set; } = 1;
        public FasterList<Collider> colliders { get; } = new FasterList<Collider>();
        public Action removeEntity { get; set; }
        public bool ownedByMe { get; set; } = true;
        public bool ownedByAi { get; }
        public int ownerMachineId { get; }
    }

    [Fact]
    public void ADestroyedMachineLosesItsEntitiesThenReturnsAsAnAiMachineOnTheAiLayer()
    {
        IoCContainer container = BattleRoot.Container();
        using BattleRoot battle = new BattleRoot();
        container.Bind<IEntityFactory>().AsInstance(battle.factory);
        container.Bind<Svelto.ServiceLayer.IServiceRequestFactory>().AsSingle<ServiceRequestFactoryImpl>();
        foreach (Type type in new[] { typeof(IWeaponRegistry), typeof(WeaponViewInitializer), typeof(EventQueue), typeof(BaseActivationService), typeof(EventBroadcasterService), typeof(IPlayerDirectory), typeof(MachineMapService), typeof(WeaponTickerService), typeof(MachineTickerRegistry), typeof(IPlayerIdentityMap), typeof(cse), typeof(VehicleAssembler) })
            typeof(IoCContainer).GetMethod("BindSelf").MakeGenericMethod(type).Invoke(container, null);
        sr destroyed = new sr();
        battle.root.AddEngine(container.Inject(new MachineDestroyEngine(new MachineDestroyedObserver(destroyed), battle.root.GenerateEntityFunctions(), container.Build<MachineMapService>(), container.Build<Svelto.Command.ICommandFactory>(), container.Build<IPlayerIdentityMap>(), container.Build<IPlayerDirectory>(), container.Build<WeaponTickerService>(), container.Build<MachineTickerRegistry>(), container.Build<VehicleAssembler>())));

        GameObject root = new GameObject();
        root.AddComponent<ToggleOptimizationsOnVisibility>();
        root.AddComponent<ToggleScriptsOnVisibility>();
        Rigidbody body = new GameObject().AddComponent<Rigidbody>();
        body.transform.parent = root.transform;
        BaseSlot slot = new BaseSlot { id = 42, root = root, rigidbody = body, machineMap = new ahl(), pivot = root.transform, input = "player input",
            atcs = new fxl { aysb = new WeaponSlot(null, null, new hfv()), aysc = new ProjectileSlot() },
            motion = new MotionState { muzzleTransform = root.transform, targetTransform = root.transform } };
        container.Build<IPlayerDirectory>().Register("pilot", slot);
        container.Build<EnvironmentSet>().Register(TargetType.Player, 7, 42);
        Pilot pilot = new Pilot();
        Collider hull = new GameObject().AddComponent<SphereCollider>();
        pilot.colliders.Add(hull);
        battle.factory.BuildEntity(42, BattleRoot.Views(typeof(TeamView2), typeof(ItemView), typeof(TeamOwnershipView)), pilot);
        battle.Build(43, 42, BattleRoot.Views(typeof(TeamView2)), new Pilot());
        BattleRoot.Run(1);

        MachineDestroyedData data = new MachineDestroyedData { machineId = 7 };
        destroyed.Dispatch(ref data);
        Assert.False(battle.db.EntityViewExists<TeamView2>(42));
        Assert.False(battle.db.EntityViewExists<TeamView2>(43));

        BattleRoot.Run(2);
        Assert.Equal(LegControllerMode.AIControlled, hull.gameObject.layer);
        AIAgentDataComponentsNode ai = battle.db.QueryEntityView<AIAgentDataComponentsNode>(42);
        Assert.Equal(1, ai.aiBotIdData.teamId);
        Assert.Equal(7, ai.aiBotIdData.playerId);
        Assert.Same(Assert.IsType<AIInputWrapper>(slot.input), ai.aiInputWrapper);
    }
}
