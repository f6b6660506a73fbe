/*
 * Keeps running cube-value totals for the placed blocks and reports them to subscribers. Inventory
 * add, remove and bulk-set callbacks adjust a base count, and for cosmetic cubes a cosmetic count,
 * looking up each cube's value by its type. A coroutine started at framework initialization
 * fetches player stats and then capacity settings; only a successful capacity fetch marks the
 * tracker loaded. Ticker callbacks recompute the cosmetic cap, raise both count events and
 * dispatch the cap.
 */
using System;
using System.Collections;
using Building;
using Svelto.ServiceLayer;
using UnityEngine;

internal sealed class ItemCountTracker : PowerStateSource, Svelto.Context.IWaitForFrameworkInitialization, Svelto.Context.IWaitForFrameworkDestruction, IInventoryListener {
    [Svelto.IoC.Inject]     internal BlockGrid Registry { private get; set; }
    [Svelto.IoC.Inject]     internal CubeValueTable CubeValues { private get; set; }
    [Svelto.IoC.Inject]     internal FrameTicker Ticker { private get; set; }
    [Svelto.IoC.Inject]     internal Svelto.ServiceLayer.IServiceRequestFactory ServiceRequests { private get; set; }
    [Svelto.IoC.Inject]     internal EventDispatcher Dispatcher { private get; set; }
    [Svelto.IoC.Inject]     internal ILoadingIndicator StatusNotifier { private get; set; }
    [Svelto.IoC.Inject]     internal EventBus WorldEvents { private get; set; }

    ItemStats stats; CapacitySettings capacity; bool loaded;
    uint maxCount;

    /// <summary>
    /// Both events start with an empty delegate, so raising them needs no null check even when
    /// nobody has subscribed.
    /// </summary>
    event Action<uint> cosmeticCountChanged = delegate { };
    event Action<uint> totalCountChanged = delegate { };

    public uint StatsCapacity() => (uint)stats.capacity;
    public uint StatsCount() => (uint)stats.count;

    /// <summary>
    /// The cosmetic share subtracted is capped at maxCount. With base 500, cosmetic 120 and
    /// maxCount 100, DisplayedCosmeticCount gives 100 and TotalCount gives 400.
    /// </summary>
    public uint TotalCount() => BaseCount() - DisplayedCosmeticCount();

    public uint BaseCount() { return this.baseCount; }
    public void SetBaseCount(uint value) { this.baseCount = value; }
    uint baseCount;
    public uint CosmeticCount() { return this.cosmeticCount; }
    public void SetCosmeticCount(uint value) { this.cosmeticCount = value; }
    uint cosmeticCount;
    public uint MaxCount() { return this.maxCount; }
    public uint DisplayedCosmeticCount() {
        if (CosmeticCount() > this.maxCount) {
            return this.maxCount;
        }
        return CosmeticCount();
    }
    public uint BonusCount() { return this.bonusCount; }
    public void SetBonusCount(uint value) { this.bonusCount = value; }
    uint bonusCount;

    /// <summary>
    /// Hooks the ticker, block registry and world events before starting the load coroutine, so
    /// inventory changes made during loading still update the counts.
    /// </summary>
    public void OnFrameworkInitialized() {
        this.Ticker.AddTimeElapsedListener(new Action<TimeSpan>(this.OnTimeElapsed));
        this.Ticker.AddStateChangedListener(new Action(this.OnStateChanged));
        this.Registry.RegisterInventoryListener(this);
        this.WorldEvents.AddBayChangedListener(new Action<BayChangedEvent>(this.OnBayChanged));
        Svelto.Tasks.TaskRunner.Instance.Run(this.RunInitialization());
    }

    /// <summary>
    /// Each removal passes a fresh delegate for the same method on this instance. Delegates compare
    /// equal by target and method, so this detaches the ones added in OnFrameworkInitialized.
    /// </summary>
    void Svelto.Context.IWaitForFrameworkDestruction.OnFrameworkDestroyed() {
        this.Ticker.RemoveTimeElapsedListener(new Action<TimeSpan>(this.OnTimeElapsed));
        this.Ticker.RemoveStateChangedListener(new Action(this.OnStateChanged));
        this.Registry.UnregisterInventoryListener(this);
        this.WorldEvents.RemoveBayChangedListener(new Action<BayChangedEvent>(this.OnBayChanged));
    }

    public void SubscribeTotalCount(Action<uint> listener) => this.totalCountChanged += listener;
    public void UnsubscribeTotalCount(Action<uint> listener) => this.totalCountChanged -= listener;
    public void SubscribeCosmeticCount(Action<uint> listener) => this.cosmeticCountChanged += listener;
    public void UnsubscribeCosmeticCount(Action<uint> listener) => this.cosmeticCountChanged -= listener;

    /// <summary>
    /// Raises both events with the current values without recomputing maxCount, unlike Refresh.
    /// </summary>
    public void RefreshCounts() {
        this.totalCountChanged(this.TotalCount());
        this.cosmeticCountChanged(this.DisplayedCosmeticCount());
    }

    /// <summary>
    /// Runs two requests in sequence and shows the loading indicator while each one is pending. The
    /// stats result is stored without checking the outcome, but capacity settings are applied only
    /// on success. If the capacity request fails, loaded stays false and RunWaitForLoad keeps
    /// yielding.
    /// </summary>
    public IEnumerator RunInitialization() {
        Debug.Log((object)StringLookup.iiz(115368284));
        RankRequest statsRequest = this.ServiceRequests.Create<RankRequest>();
        TaskService<ItemStats> statsTask = statsRequest.AsTask<ItemStats>();
        TaskEnumerable statsWait = new TaskEnumerable(statsTask,
            () => this.StatusNotifier.ShowIndicator(StringLookup.iiz(115368289), false),
            () => this.StatusNotifier.HideIndicator(StringLookup.iiz(115368289)));
        yield return statsWait.GetEnumerator();

        this.stats = statsTask.result;
        CapacityRequest capacityRequest = this.ServiceRequests.Create<CapacityRequest>();
        TaskService<CapacitySettings> capacityTask = new TaskService<CapacitySettings>(capacityRequest);
        yield return new TaskEnumerable(capacityTask,
            () => this.StatusNotifier.ShowIndicator(StringLookup.iiz(115368289), false),
            () => this.StatusNotifier.HideIndicator(StringLookup.iiz(115368289))).GetEnumerator();

        if (capacityTask.succeeded) {
            this.capacity = capacityTask.result;
            this.loaded = true;
            this.RefreshMaxCount();
        }
    }

    /// <summary>
    /// Yields null repeatedly until the capacity settings have loaded.
    /// </summary>
    public IEnumerator RunWaitForLoad() {
        while (!this.loaded) {
            yield return null;
        }
    }

    public bool IsLoaded() { return this.loaded; }

    /// <summary>
    /// Adds the cube type's value to the base count, and also to the cosmetic count when the placed
    /// block is cosmetic. A null entry is ignored, and callers raise the change events themselves.
    /// </summary>
    private void AddCube(CubeEntry entry) {
        if (entry == null) {
            return;
        }
        CubeTypeID cubeType = entry.GetPlacedBlock().GetPersistentCubeData().cubeType;
        uint value = this.CubeValues.GetCubeValue(cubeType);
        if (entry.GetPlacedBlock().GetPersistentCubeData().itemType == ItemType.Cosmetic) {
            this.SetCosmeticCount(this.CosmeticCount() + value);
        }
        this.SetBaseCount(this.BaseCount() + value);
    }

    /// <summary>
    /// Mirrors AddCube, subtracting the same looked-up value from the base count and, for cosmetic
    /// blocks, from the cosmetic count.
    /// </summary>
    private void RemoveCube(CubeEntry entry) {
        if (entry == null) {
            return;
        }
        CubeTypeID cubeType = entry.GetPlacedBlock().GetPersistentCubeData().cubeType;
        uint value = this.CubeValues.GetCubeValue(cubeType);
        if (entry.GetPlacedBlock().GetPersistentCubeData().itemType == ItemType.Cosmetic) {
            this.SetCosmeticCount(this.CosmeticCount() - value);
        }
        this.SetBaseCount(this.BaseCount() - value);
    }

    private void NotifyCountsChanged() {
        this.totalCountChanged(this.TotalCount());
        this.cosmeticCountChanged(this.DisplayedCosmeticCount());
    }

    private void OnTimeElapsed(TimeSpan elapsed) {
        this.Refresh();
    }

    private void OnStateChanged() {
        this.Refresh();
    }

    /// <summary>
    /// maxCount is recomputed first because DisplayedCosmeticCount and TotalCount both read it. The
    /// dispatcher then receives the field by reference.
    /// </summary>
    private void Refresh() {
        this.RefreshMaxCount();
        this.totalCountChanged(this.TotalCount());
        this.cosmeticCountChanged(this.DisplayedCosmeticCount());
        this.Dispatcher.Dispatch(ref this.maxCount);
    }

    private void RefreshMaxCount() {
        // When both ampp and ampn are true, defaultCapacity wins because it is assigned last.
        this.maxCount = this.Ticker.ampn() ? this.capacity.secondCapacity : this.capacity.thirdCapacity;
        if (this.Ticker.ampp()) {
            this.maxCount = this.capacity.defaultCapacity;
        }
    }

    /// <summary>
    /// Stores the bay's bonus value. Only BonusCount reads it; TotalCount and the raised events
    /// don't use it.
    /// </summary>
    private void OnBayChanged(BayChangedEvent bayChanged) {
        this.SetBonusCount((uint)bayChanged.bonusCpu);
    }

    void IInventoryListener.HandleAdded(Byte3 position, CubeEntry entry) {
        this.AddCube(entry);
        this.NotifyCountsChanged();
    }

    void IInventoryListener.HandleRemoved(Byte3 position, CubeEntry entry) {
        this.RemoveCube(entry);
        this.NotifyCountsChanged();
    }

    void IInventoryListener.ClearRobots() {
    }

    /// <summary>
    /// Rebuilds both counts from zero over the given entries, with AddCube skipping null entries,
    /// and raises the events once at the end instead of once per cube.
    /// </summary>
    void IInventoryListener.SetRobots(CubeEntry[] entries) {
        this.SetBaseCount(0u);
        this.SetCosmeticCount(0u);
        foreach (CubeEntry entry in entries) {
            this.AddCube(entry);
        }
        this.NotifyCountsChanged();
    }
}
