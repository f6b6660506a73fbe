/*
 * Computes per-machine aerofoil force parameters and per-frame control input for every machine
 * that has aerofoil parts. Parts (AerofoilView) never compute anything directly. Adding, removing,
 * disabling or re-statting a part, or a planet change, only sets updateRequired on the machine's
 * AerofoilStateView, which is found by using the part's machine id as that view's ID. A task
 * routine on the update scheduler runs while at least one AerofoilStateView exists. Each tick it
 * rebuilds force values for flagged or group-enabled machines from their enabled parts, then
 * rewrites aerofoilInput for machines whose force pass counted at least one aerofoil.
 */
using UnityEngine;
using Simulation.Hardware.Machine;
using System;
using Simulation.Hardware.Movement.Aerofoil;
using Simulation.Hardware.Movement.Movement;
using Simulation.Hardware.Movement;
using System.Collections.Generic;
using SinglePlayerCampaign;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Tasks;
using System.Collections;

/// <summary>
/// This system is reponsible for taking the control inputs and using them to calculate the forces that should be
/// applied by all aerofoil components.
/// </summary>
internal sealed class AerofoilEngine : MultiEntityViewsEngine<AerofoilView, AerofoilStateView>, IQueryingEntityViewEngine, IInitialize, IEngine
{
    /// <summary>
    /// Supplied by injection; its planetChanged event is subscribed in OnDependenciesInjected, so
    /// it must be set before that call.
    /// </summary>
    [Inject]
    private EntityBuilder planetMovementSystem { get; set; }

    IEntityViewsDB _entityViewsDB;

    /// <summary>
    /// Assigned by the ECS framework; every query in this engine goes through it, so no work can
    /// happen before it is set.
    /// </summary>
    public IEntityViewsDB entityViewsDB { private get { return _entityViewsDB; } set { _entityViewsDB = value; } }

    /// <summary>
    /// Allocated once in the constructor; the Add and Remove overloads for AerofoilStateView start
    /// and pause this same routine rather than creating new ones.
    /// </summary>
    readonly ITaskRoutine _taskRoutine;

    public AerofoilEngine()
    {
        // The routine takes its enumerator from UpdateAerofoils, which loops forever and yields
        // once per update, so it stops only when paused.
        _taskRoutine = TaskRunner.Instance.AllocateNewTaskRoutine().SetEnumeratorProvider(UpdateAerofoils).SetScheduler(StandardSchedulers.updateScheduler);
    }

    public void Ready() { }
    
    public void OnDependenciesInjected()
    {
        //List to when a machine as a whole requires recalculation.
        planetMovementSystem.planetChanged += OnPlanetChanged;
    }
    
    /// <summary>
    /// If the planet has been rotated, we need to recalculate all aerofoils.
    /// </summary>
    void OnPlanetChanged(EventSystem.DataStructures.Planet planet)
    {
        // The loop is bounded by the count the query reports, not by the array length.
        AerofoilView[] aerofoilViews = entityViewsDB.QueryEntityViewsAsArray<AerofoilView>(out var count);
        for(int i = 0; i < count; i ++)
        {
            var aerofoilView = aerofoilViews[i];
            // Only enabled parts whose rigidbody component reports GetDrawGravityGizmo() as true
            // flag their machine; several such parts on one machine just set the same bool
            // repeatedly.
            if(aerofoilView.machinePartsInfoComponent.enabled && aerofoilView.originalRigidbodyComponent.GetDrawGravityGizmo())
            {
                RequestMachineReCalculation(aerofoilView.originalRigidbodyComponent.GetMachineId());
            }
        }
    }
    
    /// <summary>
    /// Watching and invoking part disabled changes.
    /// </summary>
    void UpdatePartsAerofoilInputs(int ID, bool arg2)
    {
        AerofoilView aerofoilView;
        // arg2 is ignored: any set of isPartDisabled, true or false, flags the part's machine so
        // the next tick recounts which parts are enabled; a part no longer in the database is
        // ignored.
        if(entityViewsDB.TryQueryEntityView(ID, out aerofoilView))
        {
            RequestMachineReCalculation(aerofoilView.originalRigidbodyComponent.GetMachineId());
        }
    }
    /// <summary>
    /// Watching and invoking aerofoil stats changes.
    /// </summary>
    void OnStatsUpdated(int ID, bool updated)
    {
        AerofoilView aerofoilView;
        // A statsUpdated set to false does nothing; only true triggers recalculation.
        if(updated && entityViewsDB.TryQueryEntityView(ID, out aerofoilView))
        {
            RequestMachineReCalculation(aerofoilView.originalRigidbodyComponent.GetMachineId());
        }
    }
    
    protected override void Add(AerofoilView aerofoilView)
    {
        // Flagging on add makes the next tick count the new part; the two subscriptions below
        // route its later state changes into the same flag.
        RequestMachineReCalculation(aerofoilView.originalRigidbodyComponent.GetMachineId());

        aerofoilView.machinePartsInfoComponent.isPartDisabled.NotifyOnValueSet(UpdatePartsAerofoilInputs);
        aerofoilView.massComponent.statsUpdated   .NotifyOnValueSet(OnStatsUpdated);
    }
    
    protected override void Remove(AerofoilView aerofoilView)
    {
        // Flagging on removal makes the next tick drop the part from the machine's totals.
        RequestMachineReCalculation(aerofoilView.originalRigidbodyComponent.GetMachineId());

        // Detaching the same handlers that Add attached keeps a removed part's components from
        // calling back into this engine.
        aerofoilView.machinePartsInfoComponent.isPartDisabled.StopNotify(UpdatePartsAerofoilInputs);
        aerofoilView.massComponent.   statsUpdated   .StopNotify(OnStatsUpdated);
    }

    /// <summary>
    /// Counts live AerofoilStateViews (machines), not parts, and drives starting and pausing the
    /// task routine.
    /// </summary>
    int manyMachinesInSamePlace;
    
    protected override void Add(AerofoilStateView aerofoilsGORef)
    {
        // Makes the first tick after a machine appears compute its aerofoil values even if none of
        // its parts raised a flag.
        aerofoilsGORef.machineAerofoilComponent.updateRequired = true;

        // Post-increment: the routine starts only on the 0 to 1 transition, so a second machine
        // doesn't restart it.
        if(manyMachinesInSamePlace++ == 0)
            _taskRoutine.Start();
    }
    
    protected override void Remove(AerofoilStateView aerofoilsGORef)
    {
        // Pre-decrement: 2 to 1 keeps the routine running, and only 1 to 0 pauses it.
        if(--manyMachinesInSamePlace == 0)
            _taskRoutine.Pause();
    }

    /// <summary>
    /// The id passed in is a machine id and is looked up as an AerofoilStateView ID; if no such
    /// view exists, the request is dropped. The flag is read and cleared on the next
    /// UpdateAerofoils tick.
    /// </summary>
    private void RequestMachineReCalculation(int rigidEntityViewID)
    {
        if(entityViewsDB.TryQueryEntityView(rigidEntityViewID, out AerofoilStateView aerofoilStateView)){
            aerofoilStateView.machineAerofoilComponent.updateRequired = true;
        }
    }

    private IEnumerator UpdateAerofoils()
    {
        while(true)
        {
            // Queried fresh each tick, so machines added or removed between ticks are picked up
            // without extra bookkeeping.
            var groups = entityViewsDB.QueryEntityViews<AerofoilStateView>();
            for(int i = 0; i < groups.Count; i++)
            {
                var aerofoilGroup = groups[i];

                var machineAerofoilComponent = aerofoilGroup.machineAerofoilComponent;
                // A group-enabled machine is recomputed every tick, and other machines only when
                // flagged. The flag is cleared even if UpdateMachineAerofoilForce returned early,
                // so such a machine waits for the next flag.
                if(aerofoilGroup.groupedByComponent.IsEnabled() || machineAerofoilComponent.updateRequired)
                {
                    UpdateMachineAerofoilForce(aerofoilGroup);
                    machineAerofoilComponent.updateRequired = false;
                }

                // numAerofoils is written by the force pass. Because this check follows it, a
                // freshly flagged machine gets input in the same tick, and a machine with no
                // classified enabled aerofoils gets none.
                if(machineAerofoilComponent.numAerofoils > 0) {
                    UpdateMachineAeroFoilInput(aerofoilGroup);
                }
            }
            // Yielding null hands control back until the next update.
            yield return null;
        }
    }

    void UpdateMachineAerofoilForce(AerofoilStateView groupedParts)
    {
        var                           machineBuilderRigidbody = groupedParts.rigidbodyComponent.rb;
        var                           machineAerofoilComponent      = groupedParts.machineAerofoilComponent;
        var                           initialTotalMass        = machineAerofoilComponent.initialMass;
        // Guards the divisions by initialTotalMass in the capacity ratios below; with zero mass or
        // no rigidbody, nothing on the component is changed.
        if(Math.Abs(initialTotalMass) < float.Epsilon)
            return;
        if(machineBuilderRigidbody == null)
            return;
        Transform                     machineBuilderRigidT    = machineBuilderRigidbody.transform;

        // rightnumLiftFans counts lift-type parts that also qualify for barrel roll, and
        // numBarrelFans counts the second orientation class. The wing counters count every
        // lift-type part once by side and once by front or back.
        int rightnumLiftFans = 0;
        int numBarrelFans  = 0; 
        int numAerofoils   = 0
        ;
        int leftWingsCounter  = 0, rightWingsCounter = 0;
        int frontWingsCounter = 0, backWingsCounter  = 0;
        float accumulatedLiftMass            = 0f, accumulatedLateralMass        = 0f;
        float accumulatedBarrelMass          = 0f, accumulatedStopperMass        = 0f;
        float accumulatedBarrelLocalPosition = 0f;
        float accumulatedBankMass            = 0f, accumulatedBankSpeedLight     = 0f;
        float accumulatedBankSpeedHeavy      = 0f;
        float accumulatedBarrelSpeedLight    = 0f;
        float accumulatedBarrelSpeedHeavy    = 0f, accumulatedElevationSpeedLight= 0f;
        float accumulatedRudderMass          = 0f, accumulatedRudderSpeedLight   = 0f;
        float accumulatedRudderSpeedHeavy    = 0f, accumulatedElevationSpeedHeavy= 0f;
        float accumulatedThrustLight         = 0f, accumulatedThrustHeavy        = 0f;

        float accumulatedVtolVelocityLight      = 0f;
        float accumulatedVtolVelocityHeavy      = 0f;
        float accumulatedLiftTranslationDistance= 0f; 
        
        // Sums the machine-local positions of lift-type parts, later divided by their count to
        // give their average position.
        Vector3 _machineCenterOfMass = Vector3.zero;
        
        // Wing limits override rudder limits when any wing is found; within each category, the
        // last part iterated supplies the limits.
        bool updateForRightFlaps = false;
        float WingMassLightLimit = 0;
        float WingMassHeavyLimit = 0;
        float RudderMassLightLimit = 0; 
        float RudderMassHeavyLimit = 0;
        
        var aerofoilEntities = entityViewsDB.QueryGroupedEntityViewsAsArray<AerofoilView>(groupedParts.ID, out int count);
        for(var i = 0; i < count; i++)
        {
            var subAerofoil = aerofoilEntities[i];
            
            if(subAerofoil.machinePartsInfoComponent.disabled)
                continue;
            
            var aerofoilComponent = subAerofoil.aerofoilComponent;
            // Each part falls into at most one class, chosen by which machine axis its force
            // transform aligns with, using |dot| > 0.95 (within about 18°, in either direction).
            // The classes are: right along machine up (lift type), right along right with forward
            // along forward (barrel fan), or right along forward (stopper). A part matching none
            // is not counted anywhere.
            Vector3 _aerofoilPosition = aerofoilComponent.forceT.position;
            Vector3 rigidbodyCenterOfMass = machineBuilderRigidbody.centerOfMass;
            // Scales carry mass inversely with gravity: at a gravity magnitude of 9.81,
            // liftCapacity is about 1.51, so a maxCarryMass of 100 counts as about 151.
            var                           liftCapacity            = 14.81f / Physics.gravity.magnitude;
            var                           maxLiftMass             = subAerofoil.liftComponent.maxCarryMass * liftCapacity;
            
            // Expects every aerofoil entity to also have a MachineItemView under the same ID; its
            // item category picks which mass limits feed the light/heavy blend.
            var machineItemView = entityViewsDB.QueryEntityView<MachineItemView>(subAerofoil.ID);
            var itemCategory = machineItemView.itemDescriptorComponent.itemDescriptor.itemCategory;

            if(itemCategory == ItemCategory.Wing)
            {
                updateForRightFlaps = true;
                WingMassLightLimit = machineItemView.wingsGroupStructComponent.lightMachineMass;
                WingMassHeavyLimit = machineItemView.wingsGroupStructComponent.heavyMachineMass;
            }
            else if(itemCategory == ItemCategory.Rudder)
            {
                RudderMassLightLimit = machineItemView.wingsGroupStructComponent.lightMachineMass;
                RudderMassHeavyLimit = machineItemView.wingsGroupStructComponent.heavyMachineMass;
            }
            
            //Determine if we have a lift type Aerofoil
            if(Mathf.Abs(Vector3.Dot(aerofoilComponent.forceT.right, machineBuilderRigidT.up)) > .95f)
            {                    
                // Lift-type parts feed the lateral, bank and elevation totals whether or not they
                // also qualify for barrel roll.
                accumulatedLateralMass += maxLiftMass;   
                accumulatedBankSpeedLight += aerofoilComponent.bankSpeedLight;
                accumulatedBankSpeedHeavy += aerofoilComponent.bankSpeedHeavy;
                accumulatedBankMass       += maxLiftMass;
                accumulatedElevationSpeedLight += aerofoilComponent.elevationSpeedLight;
                accumulatedElevationSpeedHeavy += aerofoilComponent.elevationSpeedHeavy;
                
                _machineCenterOfMass += machineBuilderRigidT.InverseTransformPoint(_aerofoilPosition);

                // rigidbodyCenterOfMass is in the rigidbody's local space, matching
                // InverseTransformPoint; a part exactly at the centre counts as right here and as
                // back in the z test below.
                if(machineBuilderRigidT.InverseTransformPoint(_aerofoilPosition).x < rigidbodyCenterOfMass.x)
                    leftWingsCounter += 1;
                else
                    rightWingsCounter += 1;
                
                if(machineBuilderRigidT.InverseTransformPoint(_aerofoilPosition).z > rigidbodyCenterOfMass.z)
                    frontWingsCounter += 1;
                else
                    backWingsCounter += 1;
                
                // The summed absolute fore/aft distance from the centre of mass becomes
                // elevationOffset after division.
                accumulatedLiftTranslationDistance += (Mathf.Abs(machineBuilderRigidT.InverseTransformPoint(_aerofoilPosition).z - rigidbodyCenterOfMass.z));
                
                //We need perpendicular Barrelroll fans
                if(Mathf.Abs(Vector3.Dot(aerofoilComponent.forceT.up, machineBuilderRigidT.right)) > .95f)
                {
                    // Among lift types, only these parts add to lift mass, thrust and barrel
                    // totals.
                    rightnumLiftFans++;
                    
                    accumulatedBarrelSpeedLight += aerofoilComponent.barrelSpeedLight;
                    accumulatedBarrelSpeedHeavy += aerofoilComponent.barrelSpeedHeavy;
                    
                    accumulatedBarrelMass       += maxLiftMass;
                    // Barrel offset for these parts uses sideways (x) distance, while barrel fans
                    // below use fore/aft (z) distance.
                    accumulatedBarrelLocalPosition += (Mathf.Abs(machineBuilderRigidT.InverseTransformPoint(_aerofoilPosition).x - rigidbodyCenterOfMass.x));

                    accumulatedLiftMass  += maxLiftMass;
                    accumulatedThrustLight += aerofoilComponent.thrustLight;
                    accumulatedThrustHeavy += aerofoilComponent.thrustHeavy;
                }
                
                numAerofoils ++;
                
                accumulatedVtolVelocityLight += aerofoilComponent.vtolVelocityLight;
                accumulatedVtolVelocityHeavy += aerofoilComponent.vtolVelocityHeavy;
            }
            else if(Mathf.Abs(Vector3.Dot(aerofoilComponent.forceT.right, machineBuilderRigidT.right)) > .95f
                    && Mathf.Abs(Vector3.Dot(aerofoilComponent.forceT.forward, machineBuilderRigidT.forward)) > .95f)
            {
                // Barrel fans count toward bank, rudder, barrel and thrust, but not toward lift,
                // lateral or elevation, and they are not added to the wing side counters.
                numBarrelFans++;
                numAerofoils++;
                
                accumulatedBankSpeedLight += aerofoilComponent.bankSpeedLight;
                accumulatedBankSpeedHeavy += aerofoilComponent.bankSpeedHeavy;
                accumulatedRudderMass     += maxLiftMass;
                accumulatedRudderSpeedLight += aerofoilComponent.rudderSpeedLight;
                accumulatedRudderSpeedHeavy += aerofoilComponent.rudderSpeedHeavy;
                accumulatedBarrelSpeedLight += aerofoilComponent.barrelSpeedLight;
                accumulatedBarrelSpeedHeavy += aerofoilComponent.barrelSpeedHeavy;
                accumulatedBarrelMass       += maxLiftMass;
                accumulatedBarrelLocalPosition += (Mathf.Abs(machineBuilderRigidT.InverseTransformPoint(_aerofoilPosition).z - rigidbodyCenterOfMass.z));
                accumulatedBankMass         += maxLiftMass;
                accumulatedThrustLight += aerofoilComponent.thrustLight;
                accumulatedThrustHeavy += aerofoilComponent.thrustHeavy;
            }
            else if(Mathf.Abs(Vector3.Dot(aerofoilComponent.forceT.right, machineBuilderRigidT.forward)) > .95f)
            {
                // Stopper parts add only stopper mass and the aerofoil count.
                numAerofoils++;
                accumulatedStopperMass += maxLiftMass;
            }
        }
        
        // Each ratio is the class's combined carry mass over the machine's initial mass, clamped
        // to 0..1: 150 over 300 gives 0.5, and 450 over 300 clamps to 1.
        machineAerofoilComponent.liftCapacityRatio = Mathf.Clamp01(accumulatedLiftMass / initialTotalMass);
        machineAerofoilComponent.lateralCapacityRatio    = Mathf.Clamp01(accumulatedLateralMass / initialTotalMass);
        machineAerofoilComponent.barrelCapacityRatio    = Mathf.Clamp01(accumulatedBarrelMass   / initialTotalMass);
        machineAerofoilComponent.stopperCapacityRatio    = Mathf.Clamp01(accumulatedStopperMass / initialTotalMass);
        machineAerofoilComponent.bankCapacityRatio       = Mathf.Clamp01(accumulatedBankMass    / initialTotalMass);
        machineAerofoilComponent.rudderCapacityRatio     = Mathf.Clamp01(accumulatedRudderMass  / initialTotalMass);
        
        float accumulatedBankSpeedMassLight = RudderMassLightLimit;
        float accumulatedBankSpeedMassHeavy = RudderMassHeavyLimit;
        if(updateForRightFlaps)
        {
            accumulatedBankSpeedMassLight = WingMassLightLimit;
            accumulatedBankSpeedMassHeavy = WingMassHeavyLimit;
        }
        // Blends each light/heavy pair by where the machine's mass sits between the limits: light
        // 200, heavy 600 and mass 400 give 0.5, mass below 200 gives 0, and mass above 600 gives
        // 1. Equal limits, for example both 0 when neither wings nor rudders were found, give 0,
        // so the light values are used.
        float totalLerp = Mathf.InverseLerp(
                                            accumulatedBankSpeedMassLight,
                                            accumulatedBankSpeedMassHeavy,
                                            initialTotalMass);
        
        // Each average is computed only when its divisor is non-zero; when a guard fails, the
        // component keeps the value from an earlier pass.
        if(rightnumLiftFans > 0 || numBarrelFans > 0)
        {
            accumulatedBarrelSpeedLight       = Mathf.Lerp(accumulatedBarrelSpeedLight, accumulatedBarrelSpeedHeavy, totalLerp);
            // Example: two lift fans and one barrel fan, with a light sum of 30, a heavy sum of 12
            // and a blend of 0.5, give 21; divided by 3 that is 7, which is then scaled by
            // barrelCapacityRatio.
            machineAerofoilComponent.avgBarrelSpeed = ((accumulatedBarrelSpeedLight / (rightnumLiftFans + numBarrelFans)) * machineAerofoilComponent.barrelCapacityRatio);
            machineAerofoilComponent.barrelOffset   = accumulatedBarrelLocalPosition / (rightnumLiftFans + numBarrelFans);
        }
        if(leftWingsCounter > 0 || rightWingsCounter > 0 || numBarrelFans > 0)
        {
            accumulatedBankSpeedLight         = Mathf.Lerp(accumulatedBankSpeedLight, accumulatedBankSpeedHeavy, totalLerp);
            machineAerofoilComponent.avgBankSpeed   = (accumulatedBankSpeedLight / (leftWingsCounter + rightWingsCounter + numBarrelFans)) * machineAerofoilComponent.bankCapacityRatio;
            
        }
        
        if(rightnumLiftFans > 0 || numBarrelFans > 0)
        {   
            accumulatedThrustLight = Mathf.Lerp(accumulatedThrustLight, accumulatedThrustHeavy, totalLerp);
            // Thrust is averaged but, unlike the barrel, bank and elevation speeds, not scaled by
            // a capacity ratio.
            machineAerofoilComponent.avgThrust = accumulatedThrustLight / (rightnumLiftFans + numBarrelFans);
        }
        if(numBarrelFans > 0)
        {
            accumulatedRudderSpeedLight       = Mathf.Lerp(accumulatedRudderSpeedLight, accumulatedRudderSpeedHeavy, totalLerp);
            machineAerofoilComponent.avgRudderSpeed = accumulatedRudderSpeedLight / (numBarrelFans);
        }
        if(leftWingsCounter > 0 || rightWingsCounter > 0)
        {
            accumulatedVtolVelocityLight         = Mathf.Lerp(accumulatedVtolVelocityLight, accumulatedVtolVelocityHeavy, totalLerp);
            machineAerofoilComponent.avgVtolVelocity   = accumulatedVtolVelocityLight / (leftWingsCounter + rightWingsCounter);
            
            // Dividing by the number of lift-type parts turns the summed positions into their
            // average machine-local position.
            _machineCenterOfMass /= (leftWingsCounter + rightWingsCounter);
        }
        if(rightnumLiftFans > 0)
        {
            accumulatedElevationSpeedLight       = Mathf.Lerp(accumulatedElevationSpeedLight, accumulatedElevationSpeedHeavy, totalLerp);
            machineAerofoilComponent.avgElevationSpeed = ((accumulatedElevationSpeedLight / (rightnumLiftFans)) * machineAerofoilComponent.liftCapacityRatio);
            // elevationOffset is the summed lift-type fore/aft distance divided by the number of
            // barrel-capable lift parts.
            machineAerofoilComponent.elevationOffset   = accumulatedLiftTranslationDistance / (rightnumLiftFans);
        }
        
        Vector3 centerOfMass = Vector3.zero;
        // The average position's z is used only when lift parts all sit in front of or all behind
        // the centre of mass, and x only when they all sit on one side; a balanced layout leaves
        // that axis at 0. With no lift parts, both tests pass but the sum is still zero.
        if(frontWingsCounter == 0 || backWingsCounter == 0)
            centerOfMass.z = _machineCenterOfMass.z;
        
        if(leftWingsCounter == 0  ||  rightWingsCounter == 0)
            centerOfMass.x = _machineCenterOfMass.x;
        
        
        machineAerofoilComponent.lateralForceOffset = centerOfMass;
        // numAerofoils gates UpdateMachineAeroFoilInput, so this write decides whether the machine
        // gets input updates.
        machineAerofoilComponent.numAerofoils                = numAerofoils;

        // Drag is derived from the ratios just written, so it must run after them.
        CalculateDrag(machineAerofoilComponent);
    }

    private static void CalculateDrag(IMachineAerofoilComponent machineAerofoilComponent)
    {
        // The array is allocated once per component and then overwritten in place on each pass.
        if(machineAerofoilComponent.aDragParams == null)
        {
            machineAerofoilComponent.aDragParams = new float[4];   
        }
        machineAerofoilComponent.aDragParams[0] = .05f;//Base Drag
        // The ratios lie in 0..1, so these terms range from 0 to 5, alongside the fixed base at
        // index 0.
        machineAerofoilComponent.aDragParams[1] = machineAerofoilComponent.lateralCapacityRatio *5;
        machineAerofoilComponent.aDragParams[2] = machineAerofoilComponent.rudderCapacityRatio *5;
        machineAerofoilComponent.aDragParams[3] = machineAerofoilComponent.stopperCapacityRatio *5;
    }
    
    /// <summary>
    /// This function calculates the bank and pitch values based off the player's input, rather than using the 
    /// server-side simulated roll values. This means that bank and pitch will calculate immediately, instead of
    /// waiting for the simulated values to update. 
    /// </summary>
    static void UpdateMachineAeroFoilInput(AerofoilStateView groupedParts)
    {   
        var           machineRigidbody = groupedParts.rigidbodyComponent.rb;
        var           machineTransform = groupedParts.transformComponent.T;
        var           machineVelocity  = machineRigidbody.velocity;
        ICameraDirectionComponent cameraDirectionComponent = groupedParts.camDirComponent;
        var aerofoilSettings           = groupedParts.aerofoilSettings;
        
        // Whatever worldSpace holds is written back to aerofoilInput at the end; when input is
        // disabled, it passes through unchanged.
        var worldSpace  = groupedParts.worldSpaceComponent.GetWorldSpace();
        if(aerofoilSettings.IsInputEnabled())
        {
            // Forward speed is clamped to ±1 and signed by whether the camera looks along or
            // against the machine's forward. Speed 5 forward with the camera facing the same way
            // gives 1, and the camera facing the other way gives -1. Mathf.Sign returns 1 for
            // zero.
            var  groundSpeed = Mathf.Clamp(Vector3.Dot(machineVelocity, machineTransform.forward), -1f, 1f)
                                       * Mathf.Sign(Vector3.Dot(cameraDirectionComponent.forwardDirection,  machineTransform.forward));
            if(aerofoilSettings.CanDoControlledAerobatics()){
                // With the machine heading along +Z, forward works out to +X, the horizontal axis
                // across the heading. With machine right along +X, right works out to +Z.
                var forward  = Vector3.Cross(Vector3.up,    machineTransform.forward).normalized;
                var right    = Vector3.Cross(machineTransform.right, Vector3.up).normalized;
                // Camera directions are flattened onto the horizontal plane so only their heading
                // matters.
                var forwardD = new Vector3(cameraDirectionComponent.forwardDirection.x, 0f, cameraDirectionComponent.forwardDirection.z).normalized;
                var rightD   = new Vector3(
                                           cameraDirectionComponent.rightDirection.x, 
                                           0f, 
                                           cameraDirectionComponent.rightDirection.z).normalized;
                
                // Input z (along camera forward) and x (along camera right) combine into a
                // horizontal direction; with no input, it normalizes to the zero vector.
                var  desiredUpDir = (worldSpace.z * forwardD + worldSpace.x * rightD).normalized;
                
                // Adding a tenth of groundSpeed along the flattened camera forward shifts the
                // target direction before it is projected onto forward.
                worldSpace.x = Vector3.Dot(forward, (desiredUpDir + groundSpeed * 0.1f * forwardD).normalized);
                
                //Bank acceleration can become very high due to paddle proximity to the
                //cog, therefore we only want a strong acceleration if the forward facing
                //direction of the machine actually matches the planet's desired up direction.
                if(desiredUpDir.magnitude > 0.01f){
                    // This is the sign of cosθ + 0.5, where θ is the angle between right and
                    // desiredUpDir: z is 1 up to 120° and -1 beyond. When there is no input
                    // direction, z keeps its incoming value.
                    worldSpace.z = Mathf.Sign(Vector3.Dot(right, (desiredUpDir + right * 0.5f).normalized));
                }
            }
            else {
                // The camera horizontal angle is scaled so 90° maps to 1, then clamped: 45° while
                // moving forward gives -0.5, and moving backwards flips it to 0.5.
                worldSpace.x = -Mathf.Clamp(groupedParts.camAngComponent.GetCameraHorizontalAngle() / 90f, -1f, 1f)
                                            * Mathf.Sign(Vector3.Dot(machineTransform.forward, machineVelocity));
            }

            if(aerofoilSettings.ShouldApplyPitch())
            {
                // Adds camera pitch times 1.35, scaled by groundSpeed, plus a constant 0.15. For
                // example, y 0, groundSpeed 1 and a camera looking 30° up (dot 0.5) give 0.825;
                // the clamp keeps the result in -1..1.
                worldSpace.y = Mathf.Clamp(worldSpace.y + (groundSpeed * 
                                                           (Vector3.Dot(cameraDirectionComponent.forwardDirection, Vector3.up) * 1.35f) + .15f),
                                                                    -1f, 1f);
            }
        }
        
        groupedParts.machineAerofoilComponent.aerofoilInput    = worldSpace;
    }
}
