/*
 * Drives single-player behaviour-tree tasks by calling OnAwake, OnUpdate and OnEnd directly on a
 * bot built the way the spawn command builds one. xUnit makes a new instance for each test, so
 * each test gets a fresh scene from the field, and Dispose tears it down. Capture points come from
 * Point and lie on the x axis with radius 10. The bot's body stays at the origin unless a test
 * moves it.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Simulation.AI;
using Simulation.Hardware.Weapons;
using Simulation.SinglePlayer;
using Simulation.SinglePlayer.BehaviorTree;
using Simulation.SinglePlayer.CapturePoints;
using Svelto.Command;
using UnityEngine;
using Xunit;

public class AiTaskTests : System.IDisposable
{
    readonly BattleScene scene = new BattleScene();

    public void Dispose() { scene.Dispose(); }

    // An AI machine of team 1 as the program spawns it, of the given size and at the given place.
    internal static AIAgentDataComponentsNode Bot(BattleScene scene, Vector3 size = default(Vector3), Vector3 position = default(Vector3))
    {
        GameObject root = new GameObject("bot");
        Rigidbody body = BattleScene.Add(root, "body", typeof(Rigidbody)).GetComponent<Rigidbody>();
        body.position = position;
        BaseSlot slot = new BaseSlot { id = root.GetInstanceID(), root = root, rigidbody = body, machineMap = new MachineMap(), pivot = root.transform, input = new AIInputWrapper(),
            collisionSlots = new MachineCollisionSlots { collisionGraph = new WeaponSlot(null, null, new ConnectionGraphConfiguration()), projectileCollision = new ProjectileSlot() },
            motion = new MotionState { position = size, muzzleTransform = root.transform, targetTransform = root.transform } };
        SpawnEnemyCommand spawn = scene.Build<ICommandFactory>().Build<SpawnEnemyCommand>();
        spawn.Configure(slot.id, 1, "bot", slot, 25f, 90f, false, -1, false, false);
        spawn.Execute();
        BattleScene.Run(1);
        return scene.db.QueryEntityView<AIAgentDataComponentsNode>(slot.id);
    }

    // Nothing in this part picks an AI's target, and no class of the program is one.
    sealed class Target : IPlayerTargetGameObjectComponent
    {
        /// <summary>
        /// The body is made with the target so a test can place it; every other member keeps its
        /// default of 0 or null.
        /// </summary>
        public Rigidbody rigidBody { get; } = new GameObject().AddComponent<Rigidbody>();
        public int playerId { get; }
        public int teamId { get; }
        public int machineId { get; }
        public float horizontalRadius { get; }
        public Simulation.IMachineVisibilityComponent machineVisibilityComponent { get; }
    }

    static AICapturePointData Point(float x, bool isBase = false, int team = 0, AICapturePointStatus status = AICapturePointStatus.Neutral)
    {
        // A point is neutral, owned by team 0 and not a base unless the caller says otherwise.
        return new AICapturePointData { Position = new Vector3(x, 0f, 0f), Radius = 10f, IsBase = isBase, OwnedByTeamId = team, Status = status };
    }

    [Fact]
    public void CapturingMeansInsideTheGoalRadiusOfAPointTheTeamDoesNotHold()
    {
        AIAgentDataComponentsNode bot = Bot(scene);
        AICaptureInfo info = new AICaptureInfo { Goal = Point(9.9f) };
        CheckCapturing check = new CheckCapturing { Agent = bot, CaptureInfo = info };
        // The bot at the origin is 9.9 from the point, inside its radius of 10, so the check
        // succeeds and marks the bot as capturing.
        Assert.Equal(TaskStatus.Success, check.OnUpdate());
        Assert.True(info.IsCapturing);
        // A point already captured by team 1, the bot's own team, does not count.
        info.Goal = Point(9.9f, team: 1, status: AICapturePointStatus.Captured);
        Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        // A distance of exactly 10 fails, so the edge of the radius is outside.
        info.Goal = Point(10f);
        Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        // With no goal, the check fails and clears a capturing flag that was set earlier.
        info.Goal = null;
        info.IsCapturing = true;
        Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        Assert.False(info.IsCapturing);
        // A shared info holding no value makes the task Inactive, not Failure.
        Assert.Equal(TaskStatus.Inactive, new CheckCapturing { Agent = bot, CaptureInfo = new SharedAICaptureInfo() }.OnUpdate());
    }

    [Fact]
    public void ChoosesTheClosestPointNotHeldButRushesToAnOwnBaseUnderAttack()
    {
        AIAgentDataComponentsNode bot = Bot(scene);
        AICapturePointData held = Point(1f, team: 1, status: AICapturePointStatus.Captured), near = Point(50f), far = Point(80f), farBase = Point(-250f, isBase: true);
        AICaptureInfo info = new AICaptureInfo();
        // The array is unordered. The point at 1 is held by team 1, so the nearest point left is
        // the one at 50, ahead of the points at 80 and −250.
        ChooseCapturePoint choose = new ChooseCapturePoint { Agent = bot, CaptureInfo = info, CapturePointDataArray = new[] { held, far, farBase, near } };
        Assert.Equal(TaskStatus.Success, choose.OnUpdate());
        Assert.Same(near, info.Goal);
        // Once that goal is set, a second call with nothing changed fails.
        Assert.Equal(TaskStatus.Failure, choose.OnUpdate());

        // The team's own base under attack wins even though it is 300 away and another point is 50
        // away.
        AICapturePointData attacked = Point(-300f, isBase: true, team: 1, status: AICapturePointStatus.UnderAttack);
        choose.CapturePointDataArray = new[] { near, attacked };
        Assert.Equal(TaskStatus.Success, choose.OnUpdate());
        Assert.Same(attacked, info.Goal);
        // While the bot is capturing, the attacked base no longer takes over, and the nearest
        // point is chosen again.
        info.IsCapturing = true;
        Assert.Equal(TaskStatus.Success, choose.OnUpdate());
        Assert.Same(near, info.Goal);
    }

    [Fact]
    public void AWillingBotThatNeitherMovesNorTurnsForTheThresholdTimeIsStuck()
    {
        AIAgentDataComponentsNode bot = Bot(scene);
        SharedGetUnstackState state = GetUnstuckState.Finished;
        SharedBool willing = true;
        CheckStuck check = new CheckStuck { Agent = bot, GetUnstuckStatus = state, WillingToMove = willing, StuckTimeThreshold = 0.05f, PositionThreshold = 0.5f, AngleThreshold = 5f };
        check.OnAwake();
        // The first window only takes the baseline.
        for (int i = 0; i < 5; i++) Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        // A move of 0.4 is under the position threshold of 0.5, so the bot still counts as stuck.
        // The check succeeds and sets the shared state to Running.
        bot.aiMovementData.rigidBody.position = new Vector3(0.4f, 0f, 0f);
        Assert.Equal(TaskStatus.Success, check.OnUpdate());
        Assert.Equal(GetUnstuckState.Running, state.Value);

        state.Value = GetUnstuckState.Finished;
        for (int i = 0; i < 2; i++) check.OnUpdate();
        // A move of 2 exceeds the threshold, so the bot is not stuck.
        bot.aiMovementData.rigidBody.position = new Vector3(2f, 0f, 0f);
        Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        // An unwilling bot is not reported as stuck.
        willing.Value = false;
        for (int i = 0; i < 3; i++) Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        // With the state set to Disable, the check reports Success even though the bot is
        // unwilling.
        state.Value = GetUnstuckState.Disable;
        Assert.Equal(TaskStatus.Success, check.OnUpdate());
    }

    [Fact]
    public void WithNoGroundFoundWithinTheBudgetTheBotsTypeStaysUnconfirmed()
    {
        AIAgentDataComponentsNode bot = Bot(scene);
        bot.navMeshTypeDataComponent.agentType = NavMeshAgentType.AerialUnit;
        SharedBool running = true;
        SharedNavMeshAgentType type = new SharedNavMeshAgentType();
        // Detection may last 0.04 s in 2 raycast steps, and the scene holds no ground to hit.
        DetermineAgentTypeAction action = new DetermineAgentTypeAction { Agent = bot, PathFollowingStatus = new SharedPathFollowingState(), AgentType = type, MaxDetectionTime = 0.04f, RaycastStepCount = 2, AerialUnitMinHeightThreshold = 3f, IsDetectionRunning = running };
        action.OnAwake();
        // Three updates keep running; the fourth gives up with Inactive. It clears the running
        // flag and leaves the preset AerialUnit type unconfirmed.
        for (int i = 0; i < 3; i++) Assert.Equal(TaskStatus.Running, action.OnUpdate());
        Assert.Equal(TaskStatus.Inactive, action.OnUpdate());
        Assert.False(running.Value);
        Assert.False(bot.navMeshTypeDataComponent.isTypeConfirmed);
        Assert.Equal(NavMeshAgentType.AerialUnit, bot.navMeshTypeDataComponent.agentType);
    }

    [Fact]
    public void ChasingDrivesTheBotUntilTheTreeEndsTheTask()
    {
        AIAgentDataComponentsNode bot = Bot(scene);
        OrderContext order = new OrderContext();
        // The bot is first given a selected weapon through a weapon order, the same path
        // AiSpawnTests uses.
        order.Set(bot.aiBotIdData.machineId, new NonActivatableItemDescriptor(ItemCategory.Rail, ItemSize.T1));
        WeaponOrderCommand select = scene.Build<ICommandFactory>().Build<WeaponOrderCommand>();
        select.Inject(order);
        select.Execute();
        Target target = new Target();
        // The target sits 30 ahead along z, so the first update drives the bot at full forward.
        target.rigidBody.position = new Vector3(0f, 0f, 30f);
        SharedBool willing = true;
        ChaseTargetAction chase = new ChaseTargetAction { Agent = bot, SelectedTargetInfo = new SharedTargetInfoComponent { Value = target }, WillingToMove = willing, UpdateInterval = 1f, MaxPositionNoise = 0f, TargetPositionOffsetY = 0f };
        Assert.Equal(TaskStatus.Running, chase.OnUpdate());
        Assert.Equal(1f, bot.aiInputWrapper.forwardAxis);
        // While the bot is unwilling to move, the forward axis drops to 0.
        willing.Value = false;
        chase.OnUpdate();
        Assert.Equal(0f, bot.aiInputWrapper.forwardAxis);
        willing.Value = true;
        chase.OnUpdate();
        // OnEnd zeroes both axes even after willingness has come back.
        chase.OnEnd();
        Assert.Equal(0f, bot.aiInputWrapper.forwardAxis);
        Assert.Equal(0f, bot.aiInputWrapper.horizontalAxis);
    }
}
