/*
 * Holds per-entity sensor values behind a SensorBase accessor layer, writes two keyed value tables
 * and a revision number to a compact binary form and reads them back, and flags targets for
 * marking. ArtilleryEngine subscribes to a framework start callback and to item registrations once
 * its dependencies are injected. Item registrations fill a machine-to-category map, and the start
 * callback launches an endless coroutine. On each pass that coroutine queries every target view,
 * checks whether an opposing side has it spotted and whether its owner is a live artillery
 * machine, and writes both answers and their OR into the target's component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Plain value holder whose SensorBase accessors read and write the public properties, so a value
/// set through either surface is seen through the other.
/// </summary>
internal sealed class SensorState : SensorBase
{
    /// <summary>
    /// Both dispatchers are built with the same entity id, so changes they dispatch are tied to
    /// this entity.
    /// </summary>
    public SensorState(int entityId)
    {
        ActiveState = new Svelto.ECS.DispatchOnSet<bool>(entityId);
        SpeedDispatcher = new Svelto.ECS.DispatchOnSet<float>(entityId);
    }

    public Svelto.ECS.DispatchOnSet<bool> ActiveState { get; private set; }

    public float Speed { get; set; }

    public DateTime LastUpdateTime { get; set; }

    public Vector3 Position { get; set; }

    public float Weight { get; set; }

    public float[] Samples { get; set; }

    public int SampleCount { get; set; }

    public Svelto.ECS.DispatchOnSet<float> SpeedDispatcher { get; private set; }

    /// <summary>
    /// Each explicit SensorBase member forwards to one property declared above, pairing them as
    /// they are written here; none of them adds logic or validation.
    /// </summary>
    Svelto.ECS.DispatchOnSet<bool> SensorBase.GetMovingDispatcher() => ActiveState;
    float SensorBase.GetSpeed() => Speed;
    void SensorBase.SetSpeed(float speed) => Speed = speed;
    DateTime SensorBase.GetTimestamp() => LastUpdateTime;
    void SensorBase.SetTimestamp(DateTime timestamp) => LastUpdateTime = timestamp;
    Vector3 SensorBase.GetVelocity() => Position;
    void SensorBase.SetVelocity(Vector3 velocity) => Position = velocity;
    float SensorBase.GetDrag() => Weight;
    void SensorBase.SetDrag(float drag) => Weight = drag;
    float[] SensorBase.GetWheelSpeeds() => Samples;
    void SensorBase.SetWheelSpeeds(float[] wheelSpeeds) => Samples = wheelSpeeds;
    int SensorBase.GetGearIndex() => SampleCount;
    void SensorBase.SetGearIndex(int gearIndex) => SampleCount = gearIndex;
    Svelto.ECS.DispatchOnSet<float> SensorBase.GetSpeedDispatcher() => SpeedDispatcher;
}

/// <summary>
/// Keeps two dictionaries meant to share the same keys, plus a revision number, and round-trips
/// them through Serialize and Deserialize.
/// </summary>
internal sealed class ItemSaveData : SerializableBase
{
    private Dictionary<int, uint> primaryValues;
    private Dictionary<int, uint> secondaryValues;
    private int revision;

    /// <summary>
    /// The constructor parameters are secondary first and primary second, which is the reverse of
    /// the order the dictionaries are written in.
    /// </summary>
    public ItemSaveData(Dictionary<int, uint> secondary, Dictionary<int, uint> primary, int revisionNumber)
    {
        SetSecondaryValues(secondary);
        SetPrimaryValues(primary);
        SetRevision(revisionNumber);
    }

    public ItemSaveData(byte[] data) : base(data)
    {
    }

    /// <summary>
    /// Layout is one count byte, then for each primary entry a key byte, the primary uint and the
    /// secondary uint, then the int revision. Two entries take 1 + 2 × 9 + 4 = 23 bytes.
    /// </summary>
    public override byte[] Serialize()
    {
        using (MemoryStream stream = new MemoryStream())
        {
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                // Count and keys are each stored in a single byte, so they are only read back
                // unchanged when they lie in 0 to 255.
                writer.Write((byte)GetPrimaryValues().Count);
                foreach (KeyValuePair<int, uint> entry in GetPrimaryValues())
                {
                    writer.Write((byte)entry.Key);
                    writer.Write(entry.Value);
                    // Every primary key must also be present in the secondary dictionary, or this
                    // lookup throws and nothing is returned.
                    writer.Write(GetSecondaryValues()[entry.Key]);
                }
                writer.Write(GetRevision());
                return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// Reads the layout produced by Serialize in the same order. Both dictionaries are replaced
    /// with fresh ones first, so earlier contents never mix with the loaded ones.
    /// </summary>
    public override void Deserialize(byte[] data)
    {
        SetPrimaryValues(new Dictionary<int, uint>());
        SetSecondaryValues(new Dictionary<int, uint>());
        using (MemoryStream stream = new MemoryStream(data))
        {
            using (BinaryReader reader = new BinaryReader(stream))
            {
                int count = reader.ReadByte();
                for (int i = 0; i < count; i++)
                {
                    int key = reader.ReadByte();
                    uint primary = reader.ReadUInt32();
                    uint secondary = reader.ReadUInt32();
                    // A key repeated in the data makes Add throw, leaving the dictionaries only
                    // partly filled.
                    GetPrimaryValues().Add(key, primary);
                    GetSecondaryValues().Add(key, secondary);
                }
                SetRevision(reader.ReadInt32());
            }
        }
    }

    public Dictionary<int, uint> GetPrimaryValues()
    {
        return primaryValues;
    }

    private void SetPrimaryValues(Dictionary<int, uint> values)
    {
        primaryValues = values;
    }

    public Dictionary<int, uint> GetSecondaryValues()
    {
        return secondaryValues;
    }

    private void SetSecondaryValues(Dictionary<int, uint> values)
    {
        secondaryValues = values;
    }

    public int GetRevision()
    {
        return revision;
    }

    private void SetRevision(int value)
    {
        revision = value;
    }
}

/// <summary>
/// Marks targets each pass, using spotting and artillery ownership, with machine categories learned
/// from item registration events.
/// </summary>
internal sealed class ArtilleryEngine : Svelto.IoC.IInitialize, Svelto.Context.IWaitForFrameworkDestruction, Svelto.ECS.IQueryingEntityViewEngine, Svelto.ECS.IEngine
{
    private Svelto.ECS.IEntityViewsDB entityViews;
    /// <summary>
    /// Filled by OnItemRegistered. A machine with no entry is never treated as artillery.
    /// </summary>
    private Dictionary<int, ItemCategory> machineCategories = new Dictionary<int, ItemCategory>();

    [Svelto.IoC.Inject]
    internal IFrameworkLifecycle Scheduler { private get; set; }

    [Svelto.IoC.Inject]
    internal ColliderSet ItemRepository { private get; set; }

    [Svelto.IoC.Inject]
    internal AiOrderCallbacks ItemEvents { private get; set; }

    [Svelto.IoC.Inject]
    internal WorldModel World { private get; set; }

    public Svelto.ECS.IEntityViewsDB GetEntityViewsDatabase()
    {
        return entityViews;
    }

    /// <summary>
    /// Setter through which the engine receives the entity view database that every query in this
    /// class reads.
    /// </summary>
    public Svelto.ECS.IEntityViewsDB entityViewsDB
    {
        set { entityViews = value; }
    }

    /// <summary>
    /// The start callback starts the target loop, and item registrations record categories. Both
    /// subscriptions are made only after injection because they use injected services.
    /// </summary>
    void Svelto.IoC.IInitialize.OnDependenciesInjected()
    {
        Scheduler.RegisterListener(new Action(StartUpdateLoop));
        ItemEvents.RegisterItemListener(new Action<int, ItemDescriptor>(OnItemRegistered));
    }

    /// <summary>
    /// Passes new delegates built from the same methods so the listeners registered at injection
    /// are dropped again.
    /// </summary>
    void Svelto.Context.IWaitForFrameworkDestruction.OnFrameworkDestroyed()
    {
        Scheduler.UnregisterListener(new Action(StartUpdateLoop));
        ItemEvents.UnregisterItemListener(new Action<int, ItemDescriptor>(OnItemRegistered));
    }

    public void Ready()
    {
    }

    private void OnItemRegistered(int machineId, ItemDescriptor descriptor)
    {
        machineCategories[machineId] = descriptor.itemCategory;
    }

    /// <summary>
    /// Runs forever under the task runner. Each pass rewrites the three flags on every current
    /// target, then yields so the runner can resume it on a later step.
    /// </summary>
    private IEnumerator UpdateTargets()
    {
        while (true)
        {
            Svelto.DataStructures.FasterReadOnlyList<TargetEntityView3> targets = GetEntityViewsDatabase().QueryEntityViews<TargetEntityView3>();
            for (int i = 0; i < targets.Count; i++)
            {
                TargetEntityView3 target = targets[i];
                bool spotted = IsSpottedByEnemy(target);
                target.targetComponent.IsSpotted = spotted;
                bool artillery = IsOwnedByArtillery(target);
                target.targetComponent.IsArtilleryTarget = artillery;
                // IsMarked is true when either check holds. For example, spotted false and
                // artillery true gives marked true.
                spotted |= artillery;
                target.targetComponent.IsMarked = spotted;
            }
            yield return null;
        }
    }

    /// <summary>
    /// True only when the owner machine's view exists, it is not dead, and its registered category
    /// is Aeroflak or Mortar. If any step fails the result is false.
    /// </summary>
    private bool IsOwnedByArtillery(TargetEntityView3 target)
    {
        int machineId = target.ownerComponent.ownerMachineId;
        MachineView2 machine;
        ItemCategory category;
        if (GetEntityViewsDatabase().TryQueryEntityView<MachineView2>(machineId, out machine) && !machine.healthComponent.IsDead && machineCategories.TryGetValue(machineId, out category))
        {
            return category == ItemCategory.Aeroflak || category == ItemCategory.Mortar;
        }
        return false;
    }

    /// <summary>
    /// The ship only acts as a gate here. It must be on a different team from the target and
    /// powered. After that, the answer comes from the target owner's spot component, which must
    /// report spotted by a team other than the target's. With no powered opposing ship the result
    /// is false.
    /// </summary>
    private bool IsSpottedByEnemy(TargetEntityView3 target)
    {
        Svelto.DataStructures.FasterReadOnlyList<PoweredShipView> ships = GetEntityViewsDatabase().QueryEntityViews<PoweredShipView>();
        for (int i = 0; i < ships.Count; i++)
        {
            PoweredShipView ship = ships[i];
            if (target.teamComponent.ownerTeamId == ship.teamComponent.ownerTeamId)
            {
                continue;
            }
            if (!ship.powerComponent.powerState)
            {
                continue;
            }
            MachineStateView machineState;
            if (!GetEntityViewsDatabase().TryQueryEntityView<MachineStateView>(target.ownerComponent.ownerMachineId, out machineState))
            {
                continue;
            }
            if (machineState.spotComponent.IsSpotted && machineState.spotComponent.SpotterTeamId != target.teamComponent.ownerTeamId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Hands the coroutine to the shared task runner, which drives UpdateTargets from then on.
    /// </summary>
    private void StartUpdateLoop()
    {
        Svelto.Tasks.TaskRunner.Instance.Run(new Func<IEnumerator>(UpdateTargets));
    }
}

internal sealed class ArtilleryTargetView : Svelto.ECS.EntityView
{
    public TargetingData Targeting;
}
