/*
 * Wires several game systems to injected services. FrameRunner builds its frame task once and then
 * feeds each frame into it. NotificationsBoxInitializer picks a clan or friend controller from a
 * view's box type, links controller and view both ways, and registers the controller for framework
 * destruction. WeaponStatsEngine2 asks for a weapon stats table when injected and applies rotation
 * and lock values from it to each weapon view that is added. HudSpeedEngine keeps a running set of
 * movement cubes, category counts and a part count as blocks and inventory change, and pushes a
 * computed speed to a HUD view. AbilityCommand takes a stats snapshot as its dependency and passes
 * its values to three services in a fixed order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Svelto.ServiceLayer;
using UnityEngine;

internal sealed class FrameRunner : FrameTaskBase
{
    private FrameTask frameTask;

    [Svelto.IoC.Inject]
    public FrameDispatcher Dispatcher { private get; set; }

    public override void Tick()
    {
        Dispatcher.Dispatch();
    }

    /// <summary>
    /// BuildFrameTask must run before RunFrame, since RunFrame uses the task it builds.
    /// </summary>
    protected override void BuildFrameTask()
    {
        frameTask = taskFactory.Build<FrameTask>();
    }

    protected override void RunFrame(FrameData frame)
    {
        // The frame is injected before Execute so the task runs against this frame's data.
        frameTask.Inject(frame);
        frameTask.Execute();
    }
}

internal sealed class NotificationsBoxInitializer : ViewInitializer
{
    [Svelto.IoC.Inject]
    internal Svelto.Context.IContextNotifer ContextNotifier { private get; set; }

    /// <summary>
    /// Only the Clan and Friend box types are handled. For any other type the view gets no name and
    /// no controller.
    /// </summary>
    public void BuildNotificationsBox(GameObject root, Svelto.IoC.IContainer container)
    {
        Mothership.GUI.Social.NotificationsBoxView view = root.GetComponent<Mothership.GUI.Social.NotificationsBoxView>();
        switch (view.notificationsBoxType)
        {
            case Mothership.GUI.Social.NotificationsBoxType.Clan:
                view.SetViewName(StringLookup.Get(115372204));
                ClanNotificationsController clanController = container.Inject<ClanNotificationsController>(new ClanNotificationsController());
                // Registering the controller for framework destruction lets it tear itself down
                // with the framework. The controller and view are then given references to each
                // other.
                ContextNotifier.AddFrameworkDestructionListener((Svelto.Context.IWaitForFrameworkDestruction)clanController);
                view.InjectController(clanController);
                clanController.SetView(view);
                break;
            case Mothership.GUI.Social.NotificationsBoxType.Friend:
                view.SetViewName(StringLookup.Get(115353618));
                FriendNotificationsController friendController = container.Inject<FriendNotificationsController>(new FriendNotificationsController());
                ContextNotifier.AddFrameworkDestructionListener((Svelto.Context.IWaitForFrameworkDestruction)friendController);
                view.InjectController(friendController);
                friendController.SetView(view);
                break;
        }
    }
}

internal sealed class WeaponStatsEngine2 : Svelto.ECS.SingleEntityViewEngine<WeaponEntityView>, Svelto.IoC.IInitialize
{
    private IDictionary<int, WeaponStatsData> weaponStats;

    [Svelto.IoC.Inject]
    internal IServiceRequestFactory RequestFactory { private get; set; }

    /// <summary>
    /// Starts the stats request as soon as injection is done. The table arrives later in
    /// OnWeaponStatsLoaded.
    /// </summary>
    void Svelto.IoC.IInitialize.OnDependenciesInjected()
    {
        IWeaponStatsRequest request = RequestFactory.Create<IWeaponStatsRequest>();
        ((IAnswerOnComplete<IDictionary<int, WeaponStatsData>>)request).SetAnswer(new ServiceAnswer<IDictionary<int, WeaponStatsData>>(new Action<IDictionary<int, WeaponStatsData>>(OnWeaponStatsLoaded))).Execute();
    }

    /// <summary>
    /// Relies on the stats answer having arrived and holding this weapon's item id. The indexer
    /// fails otherwise.
    /// </summary>
    protected override void Add(WeaponEntityView entityView)
    {
        WeaponStatsData stats = weaponStats[CubeTypeUtility.ToItemId(entityView.itemComponent.itemDescriptor)];
        ApplyStats(entityView, stats);
    }

    protected override void Remove(WeaponEntityView entityView)
    {
    }

    private void ApplyStats(WeaponEntityView entityView, WeaponStatsData stats)
    {
        IRotationState rotation = entityView.rotationComponent;
        ILockSettings lockSettings = entityView.lockComponent;
        ApplyRotationStats(rotation, stats);
        ApplyLockStats(lockSettings, stats);
    }

    private void ApplyRotationStats(IRotationState rotation, WeaponStatsData stats)
    {
        // Stats are in degrees and are stored in radians by multiplying by π/180. For example, 90
        // degrees per second becomes about 1.5708 radians per second.
        rotation.maxRotationSpeedRad = stats.maxRotationSpeed * 0.017453292f;
        rotation.maxRotationAccelerationRad = stats.rotationAcceleration * 0.017453292f;
        rotation.initialRotationSpeedRad = stats.initialRotationSpeed * 0.017453292f;
    }

    private void ApplyLockStats(ILockSettings lockSettings, WeaponStatsData stats)
    {
        lockSettings.lockTime = stats.lockTime;
        lockSettings.fullLockReleaseTime = stats.fullLockReleaseTime;
        lockSettings.changeLockTime = stats.changeLockTime;
    }

    private void OnWeaponStatsLoaded(IDictionary<int, WeaponStatsData> stats)
    {
        weaponStats = stats;
    }
}

/// <summary>
/// Tracks the movement parts of the current blocks and shows the resulting maximum speed on the HUD
/// view.
/// </summary>
internal sealed class HudSpeedEngine : Svelto.IoC.IInitialize, Svelto.Context.IWaitForFrameworkDestruction, IInventoryListener
{
    private SpeedCalculator speedCalculator;
    private IDictionary<int, WeaponStats> movementStats;
    private Mothership.GUI.HUDSpeedView speedView;
    /// <summary>
    /// Counts movement cubes except Thruster and Propeller categories. It is passed to the speed
    /// calculator alongside the per-category counts.
    /// </summary>
    private int movementPartCount;
    private int maxSpeed;
    private float speedFactor;
    private bool useImperialUnits;
    private Svelto.DataStructures.FasterList<CubeEntry> movementCubes = new Svelto.DataStructures.FasterList<CubeEntry>();
    private Dictionary<ItemCategory, int> categoryCounts = new Dictionary<ItemCategory, int>();

    [Svelto.IoC.Inject]
    internal IServiceRequestFactory ServiceRequests { private get; set; }

    [Svelto.IoC.Inject]
    internal BlockGrid PlayerState { private get; set; }

    [Svelto.IoC.Inject]
    internal BlockPlacementService EntityEvents { private get; set; }

    internal void SetSpeedView(Mothership.GUI.HUDSpeedView view)
    {
        speedView = view;
    }

    public void OnDependenciesInjected()
    {
        RegisterListeners();
    }

    public void OnFrameworkDestroyed()
    {
        UnregisterListeners();
    }

    /// <summary>
    /// A powered state drops the listeners and shows a zero speed. An unpowered state subscribes
    /// again.
    /// </summary>
    internal void OnPowerStateChanged(bool powered)
    {
        if (powered)
        {
            UnregisterListeners();
            ShowZeroSpeed();
        }
        else
        {
            RegisterListeners();
        }
    }

    private void ShowZeroSpeed()
    {
        speedView.SetSpeed(StringLookup.Get(115356974), 0f, useImperialUnits);
    }

    private void RegisterListeners()
    {
        PlayerState.AddInventoryListener(this);
        EntityEvents.AddBlocksListener(new Action<HashSet<BlockData>>(OnBlocksChanged));
    }

    private void UnregisterListeners()
    {
        PlayerState.RemoveInventoryListener(this);
        EntityEvents.RemoveBlocksListener(new Action<HashSet<BlockData>>(OnBlocksChanged));
    }

    /// <summary>
    /// Rebuilds all tracking state from the full block set rather than applying a difference, then
    /// recalculates once.
    /// </summary>
    private void OnBlocksChanged(HashSet<BlockData> blocks)
    {
        movementCubes.FastClear();
        movementPartCount = 0;
        categoryCounts.Clear();
        foreach (BlockData block in blocks)
        {
            CubeEntry cube = PlayerState.GetCubeAt(block.gridPosition);
            TryAddMovementCube(cube);
        }
        RefreshSpeed();
    }

    /// <summary>
    /// Only movement cubes whose item id has an entry in movementStats are counted, so
    /// movementStats must be loaded before any cube arrives.
    /// </summary>
    private void TryAddMovementCube(CubeEntry cube)
    {
        BlockData block = cube.GetBlock();
        if (block.GetCubeType().itemType == ItemType.Movement)
        {
            ItemDescriptor descriptor = block.GetCubeType().itemDescriptor;
            WeaponStats stats;
            if (movementStats.TryGetValue(CubeTypeUtility.ToItemId(descriptor), out stats))
            {
                UpdateCategoryCount(descriptor, true);
                movementCubes.Add(cube);
                bool countsAsPart = !(descriptor.itemCategory == ItemCategory.Thruster || descriptor.itemCategory == ItemCategory.Propeller);
                if (countsAsPart)
                {
                    movementPartCount++;
                }
            }
        }
    }

    private void UpdateCategoryCount(ItemDescriptor descriptor, bool added)
    {
        ItemCategory category = descriptor.itemCategory;
        // MechLeg and SprinterLeg share one count under SprinterLeg. For example, 2 MechLeg, 1
        // SprinterLeg and 3 Thruster give SprinterLeg 3, Thruster 3, and a part count of 3.
        if (category == ItemCategory.SprinterLeg || category == ItemCategory.MechLeg)
        {
            category = ItemCategory.SprinterLeg;
        }
        if (!categoryCounts.ContainsKey(category))
        {
            categoryCounts[category] = 0;
        }
        categoryCounts[category] = categoryCounts[category] + (added ? 1 : -1);
    }

    /// <summary>
    /// The calculator produces the maximum speed, ratio and factor from the current tracking state.
    /// Only the speed and ratio reach the view, with the speed shown as text.
    /// </summary>
    private void RefreshSpeed()
    {
        float speedRatio = 0f;
        speedCalculator.Calculate(movementCubes, categoryCounts, movementPartCount, out maxSpeed, out speedRatio, out speedFactor);
        speedView.SetSpeed(maxSpeed.ToString(), speedRatio, useImperialUnits);
    }

    /// <summary>
    /// Waits one step, then reads the units setting, then waits on the movement stats request. The
    /// config result is read straight after Execute, before the movement request starts.
    /// </summary>
    public IEnumerator RunInitialization()
    {
        yield return null;

        ConfigRequest requestItem = ServiceRequests.Create<ConfigRequest>();
        TaskService<ConfigResult> configTask = ((IAnswerOnComplete<ConfigResult>)requestItem).AsTask<ConfigResult>();
        configTask.Execute();
        useImperialUnits = configTask.result.useImperialUnits;

        IAbiServiceRequest movementRequest = ServiceRequests.Create<IAbiServiceRequest>();
        TaskService<MovementStatsAnswer> itemsTask = new TaskService<MovementStatsAnswer>(movementRequest);
        yield return itemsTask;

        // On failure the calculator and movementStats stay unset, and the add, remove and refresh
        // paths need both.
        if (itemsTask.succeeded)
        {
            speedCalculator = new SpeedCalculator(itemsTask.result, useImperialUnits);
            movementStats = itemsTask.result.GetMovementStats();
        }
    }

    void IInventoryListener.HandleAdded(Byte3 position, CubeEntry cube)
    {
        TryAddMovementCube(cube);
        RefreshSpeed();
    }

    /// <summary>
    /// Mirrors TryAddMovementCube with a decrement and removal, so a cube only changes the counts
    /// if it would have been counted when added. The speed is refreshed even when nothing changed.
    /// </summary>
    void IInventoryListener.HandleRemoved(Byte3 position, CubeEntry cube)
    {
        BlockData block = cube.GetBlock();
        if (block.GetCubeType().itemType == ItemType.Movement)
        {
            ItemDescriptor descriptor = block.GetCubeType().itemDescriptor;
            WeaponStats stats;
            if (movementStats.TryGetValue(CubeTypeUtility.ToItemId(descriptor), out stats))
            {
                UpdateCategoryCount(descriptor, false);
                movementCubes.Remove(cube);
                bool countsAsPart = !(descriptor.itemCategory == ItemCategory.Thruster || descriptor.itemCategory == ItemCategory.Propeller);
                if (countsAsPart)
                {
                    movementPartCount--;
                }
            }
        }
        RefreshSpeed();
    }

    void IInventoryListener.ClearRobots()
    {
    }

    /// <summary>
    /// Replaces all tracking state with the given cubes, like OnBlocksChanged, then recalculates
    /// once.
    /// </summary>
    void IInventoryListener.SetRobots(CubeEntry[] cubes)
    {
        movementCubes.Clear();
        categoryCounts.Clear();
        movementPartCount = 0;
        foreach (CubeEntry cube in cubes)
        {
            TryAddMovementCube(cube);
        }
        RefreshSpeed();
    }
}

internal sealed class AbilityCommand : Svelto.Command.Dispatcher.IDispatchableCommandWithDependency, Svelto.Command.Dispatcher.IDispatchableCommand, Svelto.Command.ICommand
{
    private ShipStatsSnapshot snapshot;

    [Svelto.IoC.Inject]
    internal AbilityDispatchService AbilityDispatcher { get; set; }

    [Svelto.IoC.Inject]
    internal AbilityQueueService AbilityQueue { private get; set; }

    [Svelto.IoC.Inject]
    internal CooldownService Cooldowns { private get; set; }

    /// <summary>
    /// A dependency that is not a ShipStatsSnapshot leaves snapshot null. Returning this lets the
    /// caller chain Execute.
    /// </summary>
    public Svelto.Command.Dispatcher.IDispatchableCommand Inject(object dependency)
    {
        snapshot = dependency as ShipStatsSnapshot;
        return this;
    }

    /// <summary>
    /// Enqueues the score, dispatches the snapshot values, then starts a cooldown keyed by the
    /// sequence id cast to int.
    /// </summary>
    public void Execute()
    {
        AbilityQueue.Enqueue(snapshot.GetScore());
        AbilityDispatcher.Dispatch(snapshot.GetHealth(), snapshot.GetSequenceId(), snapshot.GetTimestamp(), snapshot.GetLevel(), snapshot.GetScore());
        Cooldowns.StartCooldown((int)snapshot.GetSequenceId());
    }
}

internal sealed class MovementEntityView : Svelto.ECS.EntityView
{
    public IMapPanelView Position;
    public MovementData Movement;
    public PhysicsData Physics;
}

internal sealed class ShipEntityDescriptor : Svelto.ECS.GenericEntityDescriptor<ShipEntityView2>
{
}
