/*
 * Keeps vehicle altitude readouts current. A per-frame loop walks every AltimeterView and advances
 * a frame counter for each active vehicle. When that counter passes the vehicle's interval,
 * altitude is recomputed as the rigidbody's center-of-mass height above the terrain reference
 * height, times a unit scale, and pushed to the altimeter and to the grouped display views. The
 * constructor starts a one-off config request that may switch the scale to feet. Ready starts the
 * loop, so the entity views DB must be assigned before Ready is called.
 */
using System.Collections;
using System.Diagnostics;
using Services.Web;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Tasks;
using Svelto.ServiceLayer;
using UnityEngine;

sealed class AltitudeDisplayEngine: SingleEntityViewEngine<AltimeterView>, IQueryingEntityViewEngine
{
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  IEntityViewsDB _entityViewsDB;

  public IEntityViewsDB GetEntityViewsDB()
  {
    return _entityViewsDB;
  }

  public IEntityViewsDB entityViewsDB
  {
    set { _entityViewsDB = value; }
  }

  public AltitudeDisplayEngine(IServiceRequestFactory factory, TerrainReferenceHeightService terrainService)
  {
    _serviceRequestFactory = factory;
    _terrainService = terrainService;

    // The unit request runs from construction, independent of Ready. Altitudes computed before it
    // succeeds use the default scale of 1 (meters).
    TaskRunnerExtensions.Run(UpdateMeasureScale());
  }

  public void Ready()
  {
    TaskRunnerExtensions.Run(UpdateAltitude());
  }

  protected override void Add(AltimeterView view)
  {
    // The interval is compared with a counter that must exceed it. Interval 2 fires on the third
    // increment after a reset, so owned vehicles refresh every 3 counted frames and remote ones
    // every 11.
    if (view.ownershipComponent.ownedByMe == true)
    {
      view.altimeterComponent.SetIndex(OWNED_UPDATE_INTERVAL);
    }
    else
    {
      view.altimeterComponent.SetIndex(REMOTE_UPDATE_INTERVAL);
    }
    // Writes an altitude immediately so a newly added vehicle does not wait for its first interval
    // to elapse.
    UpdateViewAltitude(view);
  }

  protected override void Remove(AltimeterView view) {}

  IEnumerator UpdateAltitude()
  {
    while (true)
    {
      // Re-queried on every pass, so views added or removed since the last frame are picked up.
      FasterReadOnlyList<AltimeterView> vehicleViews = GetEntityViewsDB().QueryEntityViews<AltimeterView>();
      for (var n = vehicleViews.GetEnumerator(); n.MoveNext();)
      {
        AltimeterView view = n.Current;
        UpdateAltitude(view);
      }
      // Resumes next frame; the loop has no exit.
      yield return null;
    }
  }
  
  void UpdateAltitude(AltimeterView vehicleView)
  {
    Rigidbody rigidbody = vehicleView.rigidBodyComponent.rb;
    IDispatcherBundle vehicleTrigger = vehicleView.altimeterComponent;
    // Vehicles without a rigidbody are skipped entirely and their counter does not advance.
    if (rigidbody != null)
    {
      GameObject vehicleGameObject = rigidbody.gameObject;
      // The active flag is written only when it differs from the object's activeInHierarchy.
      if (vehicleGameObject.activeInHierarchy != vehicleTrigger.GetActiveDispatcher().value)
      {
        vehicleTrigger.GetActiveDispatcher().value = vehicleGameObject.activeInHierarchy;
      }

      // Inactive vehicles keep their counter value frozen until they become active again.
      if (vehicleTrigger.GetActiveDispatcher().value)
      {
        int frameCount;
        vehicleTrigger.SetLevel(frameCount = vehicleTrigger.GetLevel() + 1);
        if (frameCount > vehicleTrigger.GetIndex())
        {
          UpdateViewAltitude(vehicleView);
          // Resetting to 0 restarts the count, e.g. interval 2 gives updates at counts 3, 3, 3
          // after each reset.
          vehicleTrigger.SetLevel(0);
        }
      }
    }
  }

  void UpdateViewAltitude(AltimeterView vehicle)
  {
    Rigidbody rigidBody = vehicle.rigidBodyComponent.rb;
    // Example: center-of-mass y 130, reference 100, imperial scale: (130 - 100) / 0.3048 ≈ 98.43
    // feet.
    float measuredAltitude = (rigidBody.worldCenterOfMass.y - _terrainService.GetReferenceHeight()) * _measureScale;
    vehicle.altimeterComponent.GetSpeedDispatcher().value = measuredAltitude;

    int count;
    // Pushes the same value to every AltitudeDisplayView grouped under the vehicle owner's machine id. If
    // count is 0, nothing is written.
    AltitudeDisplayView[] index = GetEntityViewsDB().QueryGroupedEntityViewsAsArray<AltitudeDisplayView>(vehicle.ownershipComponent.ownerMachineId, out count);
    for (int i = 0; i < count; i++)
    {
      index[i].altitudeDisplayComponent.displayedAltitude3d = measuredAltitude;
    }
  }

  IEnumerator UpdateMeasureScale()
  {
    var serviceRequest = _serviceRequestFactory.Create<ConfigRequest>();
    var task = serviceRequest.AsTask();
    yield return new TaskEnumerable(task, LogBadWait, LogBadWait).GetEnumerator();

    if (task.succeeded)
    {
      // The scale changes only on success; on failure it stays at meters.
      _measureScale = task.result.useImperialUnits? METER_TO_FEET : 1.0f;
    }
    else
    {
      Utility.Console.LogError("ALTI - Request to service type UtilityGetMeasuringSystemUnitService has failed");
    }
  }

  static void LogBadWait()
  {
    Utility.Console.Log("ALTI - BAD ASYC WAIT UpdateMeasureScale.Then");
  }
  
  IServiceRequestFactory _serviceRequestFactory;
  
  TerrainReferenceHeightService _terrainService;
  
  float _measureScale = 1.0f;

  /// <summary>
  /// About 3.2808 feet per meter.
  /// </summary>
  const float METER_TO_FEET = 1f / 0.3048f;

  const int OWNED_UPDATE_INTERVAL = 2;

  const int REMOTE_UPDATE_INTERVAL = 10;
}
