using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Simulation.AI;
using Simulation.Hardware;
using Simulation.SinglePlayer;
using Simulation.SinglePlayer.BehaviorTree;
using Simulation.SinglePlayer.CapturePoints;
using UnityEngine;
using Xunit;

public class AiTaskTests : System.IDisposable
{
    readonly BattleRoot scene = new BattleRoot();

    public void Dispose() { scene.Dispose(); }

    sealed class Bot : IAIGameObjectMovementDataComponent, IMachineOwnerComponent, IAIInputWrapper, ISelectedWeaponComponent, IPlayerTargetGameObjectComponent
    {
        public Rigidbody rigidBody { get; } = new GameObject().AddComponent<Rigidbody>();
        public Vector3 position { get { return rigidBody.position; } }
        public Vector3 forward { get; }
        public float horizontalRadius { get; }
        public Vector3[] minmax { get; }
        public bool ownedByMe { get; }
        public bool ownedByAi { get; } = true;
        public int ownerMachineId { get; }
        public int ownerTeamId { get; set; } = 1;
        public float horizontalAxis { get; set; }
        public float forwardAxis { get; set; }
        public bool pulseAR { get; set; }
        public float fire1 { get; set; }
        public void Reset() { }
        public ItemDescriptor itemDescriptor { get; } = new NonActivatableItemDescriptor(ItemCategory.Rail, ItemSize.T1);
        public int playerId { get; }
        public int teamId { get; }
        public int machineId { get; }
        public Simulation.IMachineVisibilityComponent machineVisibilityComponent { get; }

        public AIAgentDataComponentsNode Node()
        {
            return new AIAgentDataComponentsNode { aiMovementData = this, ownerTeamComponent = this, aiInputWrapper = this, selectedWeaponComponent = this, navMeshTypeDataComponent = new NavMeshTypeDataImplementor(NavMeshAgentType.GroundUnit, NavMeshAreaType.Ground) };
        }
    }

    static AICapturePointData Point(float x, bool isBase = false, int team = 0, AICapturePointStatus status = AICapturePointStatus.Neutral)
    {
        return new AICapturePointData { Position = new Vector3(x, 0f, 0f), Radius = 10f, IsBase = isBase, OwnedByTeamId = team, Status = status };
    }

    [Fact]
    public void CapturingMeansInsideTheGoalRadiusOfAPointTheTeamDoesNotHold()
    {
        Bot bot = new Bot();
        AICaptureInfo info = new AICaptureInfo { Goal = Point(9.9f) };
        CheckCapturing check = new CheckCapturing { Agent = bot.Node(), CaptureInfo = info };
        Assert.Equal(TaskStatus.Success, check.OnUpdate());
        Assert.True(info.IsCapturing);
        info.Goal = Point(9.9f, team: 1, status: AICapturePointStatus.Captured);
        Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        info.Goal = Point(10f);
        Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        info.Goal = null;
        info.IsCapturing = true;
        Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        Assert.False(info.IsCapturing);
        Assert.Equal(TaskStatus.Inactive, new CheckCapturing { Agent = bot.Node(), CaptureInfo = new SharedAICaptureInfo() }.OnUpdate());
    }

    [Fact]
    public void ChoosesTheClosestPointNotHeldButRushesToAnOwnBaseUnderAttack()
    {
        Bot bot = new Bot();
        AICapturePointData held = Point(1f, team: 1, status: AICapturePointStatus.Captured), near = Point(50f), far = Point(80f), farBase = Point(-250f, isBase: true);
        AICaptureInfo info = new AICaptureInfo();
        ChooseCapturePoint choose = new ChooseCapturePoint { Agent = bot.Node(), CaptureInfo = info, CapturePointDataArray = new[] { held, far, farBase, near } };
        Assert.Equal(TaskStatus.Success, choose.OnUpdate());
        Assert.Same(near, info.Goal);
        Assert.Equal(TaskStatus.Failure, choose.OnUpdate());

        AICapturePointData attacked = Point(-300f, isBase: true, team: 1, status: AICapturePointStatus.UnderAttack);
        choose.CapturePointDataArray = new[] { near, attacked };
        Assert.Equal(TaskStatus.Success, choose.OnUpdate());
        Assert.Same(attacked, info.Goal);
        info.IsCapturing = true;
        Assert.Equal(TaskStatus.Success, choose.OnUpdate());
        Assert.Same(near, info.Goal);
    }

    [Fact]
    public void AWillingBotThatNeitherMovesNorTurnsForTheThresholdTimeIsStuck()
    {
        Bot bot = new Bot();
        SharedGetUnstackState state = GetUnstuckState.Finished;
        SharedBool willing = true;
        CheckStuck check = new CheckStuck { Agent = bot.Node(), GetUnstuckStatus = state, WillingToMove = willing, StuckTimeThreshold = 0.05f, PositionThreshold = 0.5f, AngleThreshold = 5f };
        check.OnAwake();
        // The first window only takes the baseline.
        for (int i = 0; i < 5; i++) Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        bot.rigidBody.position = new Vector3(0.4f, 0f, 0f);
        Assert.Equal(TaskStatus.Success, check.OnUpdate());
        Assert.Equal(GetUnstuckState.Running, state.Value);

        state.Value = GetUnstuckState.Finished;
        for (int i = 0; i < 2; i++) check.OnUpdate();
        bot.rigidBody.position = new Vector3(2f, 0f, 0f);
        Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        willing.Value = false;
        for (int i = 0; i < 3; i++) Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        state.Value = GetUnstuckState.Disable;
        Assert.Equal(TaskStatus.Success, check.OnUpdate());
    }

    [Fact]
    public void WithNoGroundFoundWithinTheBudgetTheBotIsConfirmedAGroundUnit()
    {
        Bot bot = new Bot();
        AIAgentDataComponentsNode node = bot.Node();
        node.navMeshTypeDataComponent.agentType = NavMeshAgentType.AerialUnit;
        SharedBool running = true;
        SharedNavMeshAgentType type = new SharedNavMeshAgentType();
        DetermineAgentTypeAction action = new DetermineAgentTypeAction { Agent = node, PathFollowingStatus = new SharedPathFollowingState(), AgentType = type, MaxDetectionTime = 0.04f, RaycastStepCount = 2, AerialUnitMinHeightThreshold = 3f, IsDetectionRunning = running };
        action.OnAwake();
        for (int i = 0; i < 3; i++) Assert.Equal(TaskStatus.Running, action.OnUpdate());
        Assert.Equal(TaskStatus.Inactive, action.OnUpdate());
        Assert.False(running.Value);
        Assert.True(node.navMeshTypeDataComponent.isTypeConfirmed);
        Assert.Equal(NavMeshAgentType.GroundUnit, type.Value);
        Assert.Equal(NavMeshAreaType.Ground, node.navMeshTypeDataComponent.areaType);
    }

    [Fact]
    public void ChasingDrivesTheBotUntilTheTreeEndsTheTask()
    {
        Bot bot = new Bot(), target = new Bot();
        target.rigidBody.position = new Vector3(0f, 0f, 30f);
        AIAgentDataComponentsNode node = bot.Node();
        SharedBool willing = true;
        ChaseTargetAction chase = new ChaseTargetAction { Agent = node, SelectedTargetInfo = new SharedTargetInfoComponent { Value = target }, WillingToMove = willing, UpdateInterval = 1f, MaxPositionNoise = 0f, TargetPositionOffsetY = 0f };
        Assert.Equal(TaskStatus.Running, chase.OnUpdate());
        Assert.Equal(1f, bot.forwardAxis);
        willing.Value = false;
        chase.OnUpdate();
        Assert.Equal(0f, bot.forwardAxis);
        willing.Value = true;
        chase.OnUpdate();
        chase.OnEnd();
        Assert.Equal(0f, bot.forwardAxis);
        Assert.Equal(0f, bot.horizontalAxis);
    }
}

public class AIWaypointEngineTests
{
    sealed class Npc : Simulation.SinglePlayer.IAIBotIdDataComponent, IBehaviorTreeComponent, Simulation.AI.IWaypointContextHolder
    {
        public int teamId { get; set; }
        public int machineId { get; }
        public int playerId { get; }
        public BehaviorDesigner.Runtime.BehaviorTree aiAgentBehaviorTree { get; } = new UnityEngine.GameObject().AddComponent<BehaviorDesigner.Runtime.BehaviorTree>();
        public int NPCTeamId { get { return teamId; } }
        public Simulation.AI.PathNode[] Paths { get; set; }
    }

    [Fact]
    public void EachNpcGetsTheFirstPathsOfItsTeamInItsTreeOrNoneWhenItsTeamHasNone()
    {
        using BattleRoot battle = new BattleRoot(new Simulation.AI.AIWaypointEngine());
        Simulation.AI.PathNode[] teamOne = { new UnityEngine.GameObject().AddComponent<Simulation.AI.PathNode>() };
        battle.factory.BuildEntity(1, BattleRoot.Views(typeof(Simulation.AI.WaypointEntityView)), new Npc { teamId = 1, Paths = teamOne });
        battle.factory.BuildEntity(2, BattleRoot.Views(typeof(Simulation.AI.WaypointEntityView)), new Npc { teamId = 1, Paths = new Simulation.AI.PathNode[0] });
        BattleRoot.Run(1);
        Npc ally = new Npc { teamId = 1 }, loner = new Npc { teamId = 2 };
        battle.Build<AIMachineEntityDescriptor>(3, ally);
        battle.Build<AIMachineEntityDescriptor>(4, loner);
        BattleRoot.Run(1);
        Assert.Same(teamOne, ally.aiAgentBehaviorTree.GetVariable("115435242").GetValue());
        Assert.Null(loner.aiAgentBehaviorTree.GetVariable("115435242").GetValue());
    }
}
