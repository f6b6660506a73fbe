/*
 * Recomputes hover stats for vehicles owned by this client or by AI, using the hover modules
 * grouped under each vehicle. A vehicle is marked dirty when a module is added or removed, a part
 * is toggled, stats are updated or the planet changes. A routine on the update scheduler then
 * recomputes dirty vehicles, and those that ask for it every pass, once per frame. The routine
 * starts when the first tracked vehicle arrives and pauses when the last one leaves. Ready must
 * run before any vehicle Add, and entityViewsDB must be set before any query.
 */
using System.Collections;
using System.Collections.Generic;
using EventSystem.DataStructures;
using Fabric;
using Scoring;
using Simulation;
using Simulation.Hardware.Movement;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Tasks;
using Svelto.Tasks.Enumerators;
using UnityEngine;

sealed class ShipHoverEngine : MultiEntityViewsEngine<HoverEntityView2, HoverInfoEntityView>, IQueryingEntityViewEngine, IInitialize
{
    /// <summary>
    /// Used only to subscribe to planet changes once dependencies have been injected.
    /// </summary>
    [Inject]
    EntityBuilder Builder
    {
        get;

        set;
    }

    IEntityViewsDB GetEntityViews()
    {
        return entityViewsDb;
    }

    public IEntityViewsDB entityViewsDB
    {
        set { entityViewsDb = value; }
    }

    public void Ready()
    {
        // The routine is allocated here but not started; the first tracked vehicle Add starts it,
        // and an Add that runs before Ready finds no routine.
        hoverLoop = TaskRunner.Instance.AllocateNewTaskRoutine()
            .SetScheduler(StandardSchedulers.updateScheduler)
            .SetEnumeratorProvider(HoverLoop);
    }

    public void OnDependenciesInjected()
    {
        Builder.AddPlanetChangedListener(OnPlanetChanged);
    }

    protected override void Add(HoverEntityView2 vehicle)
    {
        // Remove applies the same ownership check, so the count stays balanced between Add and
        // Remove.
        if (!vehicle.ownerComponent.ownedByMe && !vehicle.ownerComponent.ownedByAi)
            return;

        vehicle.hoverStats.SetStatsDirty(true);

        // The post-increment starts the loop only when the count goes from 0 to 1.
        if (activeVehicleCount++ == 0) {
            hoverLoop.Start();
        }
    }

    protected override void Remove(HoverEntityView2 vehicle)
    {
        if (!vehicle.ownerComponent.ownedByMe && !vehicle.ownerComponent.ownedByAi)
            return;

        if ((--activeVehicleCount) == 0) {
            // Pausing rather than stopping keeps the routine, so a later change from 0 to 1 calls
            // Start on the same routine.
            hoverLoop.Pause();
        }
    }

    protected override void Add(HoverInfoEntityView hoverInfo)
    {
        // The owning vehicle is marked dirty so its sums pick up the new module; the part-enabled
        // and stats-updated subscriptions made here are undone in Remove.
        MarkDirty(hoverInfo.machineComponent.GetOwnerMachineId());
        
        ((DispatchOnSet<bool>) hoverInfo.partStateComponent.isPartEnabled).NotifyOnValueSet(OnPartEnabledChanged);
        hoverInfo.statsComponent.statsUpdated.NotifyOnValueSet(OnStatsUpdated);
    }

    protected override void Remove(HoverInfoEntityView hoverInfo)
    {
        // Marking the vehicle dirty drops the removed module from the next recompute.
        MarkDirty(hoverInfo.machineComponent.GetOwnerMachineId());
        
        ((DispatchOnSet<bool>) hoverInfo.partStateComponent.isPartEnabled).StopNotify(OnPartEnabledChanged);
        hoverInfo.statsComponent.statsUpdated.StopNotify(OnStatsUpdated);
    }

    void OnPlanetChanged(Planet planet)
    {
        int cnt;
        HoverInfoEntityView[] group = GetEntityViews().QueryEntityViewsAsArray<HoverInfoEntityView>(out cnt);

        for (int i = 0; i < cnt; i++) {
            HoverInfoEntityView entityInGroup = group[i];

            // Only enabled parts that pass the machineComponent.ShouldDrawGravityGizmo check mark their vehicle dirty on a planet
            // change. Gravity feeds the coefficient, so the stats must be redone.
            if (entityInGroup.partStateComponent.enabled && entityInGroup.machineComponent.ShouldDrawGravityGizmo())
                MarkDirty(entityInGroup.machineComponent.GetOwnerMachineId());
        }
    }

    void OnStatsUpdated(int egid, bool updated)
    {
        // Only a true value means the stats changed; an egid with no module view is skipped.
        if (!updated)
            return;

        HoverInfoEntityView weight;
        if (GetEntityViews().TryQueryEntityView(egid, out weight)) {
            MarkDirty(weight.machineComponent.GetOwnerMachineId());
        }
    }

    void MarkDirty(int egid)
    {
        HoverEntityView2 vehicle;
        // Here egid is an owner machine id; if no vehicle matches it, nothing happens.
        if (GetEntityViews().TryQueryEntityView(egid, out vehicle)) {
            vehicle.hoverStats.SetStatsDirty(true);
        }
    }

    void OnPartEnabledChanged(int egid, bool value)
    {
        // Uses a direct query, unlike the TryQuery in OnStatsUpdated, so the module is assumed to
        // exist.
        HoverInfoEntityView weight = GetEntityViews().QueryEntityView<HoverInfoEntityView>(egid);
        MarkDirty(weight.machineComponent.GetOwnerMachineId());
    }

    IEnumerator HoverLoop()
    {
        FasterReadOnlyList<HoverEntityView2> vehicles;
        int count;

        // Runs one pass per update tick with no end; the loop is controlled only by calling Start
        // and Pause on the routine.
        for (;;)
        {
            vehicles = GetEntityViews().QueryEntityViews<HoverEntityView2>();

            for (count = 0; count < vehicles.Count; count++) {
                var index = vehicles[count];

                // The query returns every vehicle, so the ownership filter used in Add has to be
                // repeated here.
                if (index.ownerComponent.ownedByMe || index.ownerComponent.ownedByAi) {
                    int modulesCount;
                    var weights = GetEntityViews().QueryGroupedEntityViewsAsArray<HoverInfoEntityView>(index.ID, out modulesCount);

                    // The dirty flag is cleared after each recompute, so each change costs one
                    // recompute on the next pass.
                    if (index.machineUpdate.ShouldRecalculateStatsEachPass() || index.hoverStats.IsStatsDirty()) {
                        RecalculateHoverStats(index, modulesCount, weights);
                        index.hoverStats.SetStatsDirty(false);
                    }
                }
            }

            yield return null;
        }
    }

    void RecalculateHoverStats(HoverEntityView2 vehicle, 
              int modulesCount, 
              IList<HoverInfoEntityView> weights)
    {
        var engineStats = vehicle.hoverStats;

        // Values are reset first; with no enabled parts, the early return leaves part count, carry
        // mass and mass per part at 0 and every other stat as it was.
        engineStats.SetPartCount(0);
        engineStats.SetCarryMass(0f);

        VehicleMovementParameters parameters;

        float heightChangeSpeedLightSum;
        float heightChangeSpeedHeavySum;
        float hoverHeightLightSum;
        float hoverHeightHeavySum;
        float accelerationLightSum;
        float accelerationHeavySum;
        float torqueLightSum;
        float torqueHeavySum;
        float angularVelocityLightSum;
        float angularVelocityHeavySum;
        float lateralDragLightSum;
        float lateralDragHeavySum;

        heightChangeSpeedLightSum
            = heightChangeSpeedHeavySum
                = hoverHeightLightSum
                    = hoverHeightHeavySum
                        = accelerationLightSum
                            = accelerationHeavySum
                                = torqueLightSum
                                    = torqueHeavySum
                                        = angularVelocityLightSum
                                            = angularVelocityHeavySum
                                                = lateralDragLightSum
                                                    = lateralDragHeavySum
                                                        = 0f;

        float mass, carryingMass;
        float minimumMachineMass;
        float maximumMachineMass;
        bool foundCharacteristics;

        minimumMachineMass = maximumMachineMass = 0f;
        carryingMass = 0f;

        foundCharacteristics = false;

        for (int i = 0; i < modulesCount; i++) {
            var weight = weights[i];

            // Disabled modules add nothing, not even to the part count used for averaging.
            if (!weight.partStateComponent.enabled)
                continue;

            //count total enabled parts
            engineStats.SetPartCount(engineStats.GetPartCount() + 1);

            //try to get machine characteristics
            MachineItemView machineCharacteristic = GetEntityViews().QueryEntityView<MachineItemView>(weight.ID);

            // The first module that has a MachineItemView supplies the light and heavy mass
            // bounds; later ones are ignored, and if none is found both bounds stay 0.
            if (machineCharacteristic != null && foundCharacteristics == false) {
                
                var characteristicsComponent = machineCharacteristic.machineMassComponent;

                minimumMachineMass = characteristicsComponent.lightMachineMass;
                maximumMachineMass = characteristicsComponent.heavyMachineMass;

                foundCharacteristics = true;
            }

            //sum everything up
            carryingMass += weight.carryMassComponent.maxCarryMass;

            parameters = weight.movementParameters;

            heightChangeSpeedLightSum += parameters.heightChangeSpeedLight;
            heightChangeSpeedHeavySum += parameters.heightChangeSpeedHeavy;

            hoverHeightLightSum += parameters.maxHoverHeightLight;
            hoverHeightHeavySum += parameters.maxHoverHeightHeavy;

            accelerationLightSum += parameters.accelerationLight;
            accelerationHeavySum += parameters.accelerationHeavy;

            torqueLightSum += parameters.turnTorqueLight;
            torqueHeavySum += parameters.turnTorqueHeavy;

            angularVelocityLightSum += parameters.maxAngularVelocityLight;
            angularVelocityHeavySum += parameters.maxAngularVelocityHeavy;

            lateralDragLightSum += parameters.lateralDampingLight;
            lateralDragHeavySum += parameters.lateralDampingHeavy;
        }

        float interpolant;

        // Returning here also keeps the divisions by part count below from dividing by zero.
        if (engineStats.GetPartCount() == 0) {
            engineStats.SetMassPerPart(0f);
            return;
        }

        Simulation.Hardware.IRigidBodyComponent rigidBodyComponent = vehicle.rigidBodyComponent;
        mass = rigidBodyComponent.rb.mass;

        engineStats.SetMassPerPart(mass / engineStats.GetPartCount());

        // Scales by the ratio of 14.81 to the current gravity strength; with gravity at 9.81 the
        // ratio is about 1.51, and weaker gravity raises it.
        float coefficient = 14.81f / Physics.gravity.magnitude;

        engineStats.SetCarryMass(carryingMass * coefficient);

        float availablePowerPerMass = engineStats.GetPower() / mass;
        // Power per unit of mass is clamped to the range 0 to 1, so any power at or above the mass
        // gives 1.
        float clamp01 = Mathf.Clamp01(availablePowerPerMass);

        engineStats.SetPowerRatio(clamp01);

        // InverseLerp clamps to the range 0 to 1 and returns 0 when both bounds are equal, so when
        // no mass bounds were found the light sums are used. For example, bounds of 1000 and 3000
        // with a mass of 1500 give 0.25.
        interpolant = Mathf.InverseLerp(minimumMachineMass, maximumMachineMass, mass);

        // Each stat blends its light and heavy sums, then divides by the part count to give a
        // per-part average: a light sum of 20 and a heavy sum of 10 blend at 0.25 to 17.5, which
        // is 8.75 over two parts.
        float sum = Mathf.Lerp(heightChangeSpeedLightSum, heightChangeSpeedHeavySum, interpolant);

        engineStats.SetHeightChangeSpeed(sum / engineStats.GetPartCount());

        float sum1 = Mathf.Lerp(accelerationLightSum, accelerationHeavySum, interpolant);

        engineStats.SetAcceleration(sum1 / engineStats.GetPartCount());

        float sum2 = Mathf.Lerp(torqueLightSum, torqueHeavySum, interpolant);

        engineStats.SetTurnTorque(sum2 / engineStats.GetPartCount());

        float sum3 = Mathf.Lerp(angularVelocityLightSum, angularVelocityHeavySum, interpolant);

        engineStats.SetMaxAngularVelocity(sum3 / engineStats.GetPartCount());

        float sum4 = Mathf.Lerp(hoverHeightLightSum, hoverHeightHeavySum, interpolant);

        sum4 /= engineStats.GetPartCount();

        engineStats.SetMaxHoverHeight(sum4);

        // Unlike SetCarryMass, this ratio uses the unscaled carry mass: a carry mass of 600 over a
        // mass of 1200 gives 0.5, so a max hover height of 4 becomes 4 times 0.5 times 1.51, about
        // 3.02.
        float liftingableWeightOverMass = carryingMass / mass;
        float normalizedLiftingableWeight = Mathf.Clamp01(liftingableWeightOverMass);

        engineStats.SetHoverHeight(sum4 * normalizedLiftingableWeight * coefficient);

        float lerp = Mathf.Lerp(lateralDragLightSum, lateralDragHeavySum, interpolant);

        engineStats.SetLateralDamping(lerp / engineStats.GetPartCount());
    }

    IEntityViewsDB entityViewsDb;

    /// <summary>
    /// Number of tracked vehicles currently present; it decides when the loop is started and
    /// paused.
    /// </summary>
    int activeVehicleCount;

    ITaskRoutine hoverLoop;
}

/// <summary>
/// Immutable triple of version parts, with no comparison or formatting of its own.
/// </summary>
struct VersionNumber
{
    public readonly int Major, Minor, Build;

    public VersionNumber(int major, int minor, int build)
    {
        this.Major = major;
        this.Minor = minor;
        this.Build = build;
    }
}
