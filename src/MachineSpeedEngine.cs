/*
 * Computes a smoothed speed for each speedometer view and publishes it to the view and to its
 * owner's HUD views. After Ready, a per-frame loop walks every speedometer. Each one accumulates
 * elapsed time, and once that passes its drag interval, it samples how far the rigidbody's centre
 * of mass moved since the last sample, stores that speed in a ring buffer and averages the buffer.
 * The buffer and interval are set when a view is added, and the baseline is reset whenever its
 * machine becomes active again. A config request made at construction picks the scale factor
 * applied to the average.
 */
using System;
using System.Collections;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using UnityEngine;

sealed class MachineSpeedEngine : SingleEntityViewEngine<SpeedometerEntityView>, IQueryingEntityViewEngine
{
    public MachineSpeedEngine(IServiceRequestFactory requestFactory)
    {   
        _requestFactory = requestFactory;

        TaskRunnerExtensions.Run(setMapScaleFactorByMapSize());
    }

    public IEntityViewsDB GetEntityViewsDB()
    {
        return _entityViewsDB;
    }

    public IEntityViewsDB entityViewsDB
    {
        set { _entityViewsDB = value; }
    }

    public void Ready()
    {
        TaskRunnerExtensions.Run(updateRobotSpeedDisplays());
    }

    protected override void Add(SpeedometerEntityView entityView)
    {      
        // The player's own machine gets a 15-slot buffer sampled every 0.12 s of accumulated time,
        // which averages about the last 1.8 s. Other machines get one slot sampled every 0.5 s, so
        // no averaging happens.
        if (entityView.mpViewController.ownedByMe)
        {
            entityView.speedometer.SetWheelSpeeds(new float[15]);
            entityView.speedometer.SetDrag(0.12f);
        }
        else
        {
            entityView.speedometer.SetWheelSpeeds(new float[1]);
            entityView.speedometer.SetDrag(0.5f);
        }

        // Looks up the capture point view under the owner's machine id to get the rigidbody for
        // the first baseline.
        CapturePointView rrpView = GetEntityViewsDB().QueryEntityView<CapturePointView>(entityView.mpViewController.ownerMachineId);
        Rigidbody machineRB = rrpView.rigidbodyComponent.rb;

        resetVelocityReportInfo(entityView.speedometer, machineRB);
    }

    protected override void Remove(SpeedometerEntityView entityView) { }

    IEnumerator updateRobotSpeedDisplays()
    {
        while (true)
        {
            FasterReadOnlyList<SpeedometerEntityView> viewControllers = GetEntityViewsDB().QueryEntityViews<SpeedometerEntityView>();
            for (int index = 0; index < viewControllers.Count; index++)
            {
                updateRobotSpeedDisplay(viewControllers[index]);
            }

            yield return null;
        }
    }

    void updateRobotSpeedDisplay(SpeedometerEntityView entityView)
    {
        SensorBase viewController = entityView.speedometer;
        Rigidbody rigidBody = entityView.physicsProxy.rb;

        if (rigidBody != null)
        {
            // The moving flag mirrors whether the body's GameObject is active in the hierarchy. On
            // a change to active, the baseline is reset, so the first sample measures only from
            // that moment.
            if (rigidBody.gameObject.activeInHierarchy != viewController.GetMovingDispatcher().value)
            {
                viewController.GetMovingDispatcher().value = rigidBody.gameObject.activeInHierarchy;

                if (viewController.GetMovingDispatcher().value)
                {
                    resetVelocityReportInfo(viewController, entityView.physicsProxy.rb);
                }
            }

            if (!viewController.GetMovingDispatcher().value)
            {
                return;
            }

            // The value kept with SetSpeed works as a time accumulator. With drag 0.12 at 60 fps,
            // seven frames reach about 0.117, and the eighth reaches about 0.133, which triggers a
            // sample and resets the accumulator to 0.
            viewController.SetSpeed(viewController.GetSpeed() + UnityEngine.Time.deltaTime);
            if (viewController.GetSpeed() > viewController.GetDrag())
            {
                calculateDisplaySpeed(entityView);
                viewController.SetSpeed(0f);
            }
        }
    }

    /// <summary>
    /// The baseline is an accumulator of 0, the current world centre of mass stored through
    /// SetVelocity, the time now, and a zeroed buffer, so the average climbs from zero until the
    /// buffer has filled.
    /// </summary>
    void resetVelocityReportInfo(SensorBase viewController, Rigidbody rb)
    {
        viewController.SetSpeed(0f);
        viewController.SetVelocity(rb.worldCenterOfMass);
        viewController.SetTimestamp(DateTime.UtcNow);
        for (int i = 0; i < viewController.GetWheelSpeeds().Length; i++)
        {
            viewController.GetWheelSpeeds()[i] = 0f;
        }
    }

    void calculateDisplaySpeed(SpeedometerEntityView entityView)
    {
        SensorBase viewController = entityView.speedometer;
        DateTime now = DateTime.UtcNow;
        Vector3 curPos = entityView.physicsProxy.rb.worldCenterOfMass;

        // Distance divided by wall-clock seconds since the last sample, measured with
        // DateTime.UtcNow rather than frame time; for example, 1.2 units over 0.12 s gives 10
        // units per second.
        double currentSpeed = (curPos - viewController.GetVelocity()).magnitude / (now - viewController.GetTimestamp()).TotalSeconds;
        viewController.GetWheelSpeeds()[viewController.GetGearIndex()] = (float)currentSpeed;
        // Advances the ring-buffer slot with wraparound; with 15 slots, index 14 goes to 0.
        viewController.SetGearIndex((viewController.GetGearIndex() + 1) % viewController.GetWheelSpeeds().Length);
        float avg = 0f;
        for (int i = 0; i < viewController.GetWheelSpeeds().Length; i++)
            avg += viewController.GetWheelSpeeds()[i];
        // The average is scaled by the map factor: 15 slots summing to 150 give 10, which becomes
        // about 16.09 when the factor is 1.60934.
        var mps3d = avg / viewController.GetWheelSpeeds().Length * _milesPerHourScaleFactor;
        viewController.SetTimestamp(now);
        viewController.SetVelocity(curPos);

        viewController.GetSpeedDispatcher().value = mps3d;
        
        // numOfLocal tells how many entries of the returned array belong to the owner's group and
        // receive the speed.
        var playerSpeedEntities = GetEntityViewsDB().QueryGroupedEntityViewsAsArray<PlayerHUDViewDescriptor>(entityView.mpViewController.ownerMachineId, out int numOfLocal);
        for (int i = 0; i < numOfLocal; i++)
        {
            playerSpeedEntities[i].hudViewController.displayedSpeed3d = mps3d;
        }
    }

    /// <summary>
    /// Starts from the constructor. The factor stays 1 until the request succeeds, and stays 1
    /// after a failure is logged.
    /// </summary>
    IEnumerator setMapScaleFactorByMapSize()
    {
        var metricsMapSizeRequest = _requestFactory.Create<ConfigRequest>();
        var mapSizeTask = metricsMapSizeRequest.AsTask<ConfigResult>();

        yield return new TaskEnumerable(mapSizeTask, FlushMapSizeRequests, FlushMapSizeRequests).GetEnumerator();
        
        if (mapSizeTask.succeeded)
        {
            _milesPerHourScaleFactor = mapSizeTask.result.isTitanMap ? 1.60934f : 1;
        }
        else
        {
            Utility.Console.LogError("Failed to set scale factor: Map Seize request failed.");
        }
    }

	void FlushMapSizeRequests()
	{
        Utility.Console.Log("Requesting map size: Failed");
    }

    IEntityViewsDB _entityViewsDB;
    readonly IServiceRequestFactory _requestFactory;
    float _milesPerHourScaleFactor = 1;
}
