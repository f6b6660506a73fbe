/*
 * Tracks capture zones and tells a health display whether the locally owned machine stands inside
 * a zone with an active capture state. Capture events from the observer hub set each zone's state
 * and team colour. A task routine runs Tick while an owned CapturePointView exists and tests the
 * machine's centre of mass against each zone radius. _machineId links Add, Tick and Remove, and it
 * holds -1 while no owned view is present. The hub subscription is made in the constructor and
 * removed in OnFrameworkDestroyed.
 */
using Svelto.Context;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Observer;
using Svelto.Tasks;
using Svelto.Tasks.Enumerators;
using UnityEngine;

internal sealed class CaptureProgressEngine : SingleEntityViewEngine<CapturePointView>, IWaitForFrameworkDestruction,
    IQueryingEntityViewEngine
{
    /// <summary>
    /// Zone entity IDs are zone indices shifted by this value, so index 2 maps to ID 1314 and back.
    /// </summary>
    private const int ZONE_ID_OFFSET = 1312;

    private IEntityViewsDB _entityViewsDB;
    private readonly ObserverHub2 _captureObserver;
    private readonly ITaskRoutine _tickRoutine;
    /// <summary>
    /// -1 means no owned machine is tracked.
    /// </summary>
    private int _machineId = -1;

    internal CaptureProgressEngine(ObserverHub2 captureObserver)
    {
        _captureObserver = captureObserver;
        _captureObserver.AddAction(new ObserverAction<CaptureEventArgs>(OnCaptureEvent));
        // The routine is allocated once and wraps Tick. Add starts it and Remove stops it.
        _tickRoutine = TaskRunner.Instance.AllocateNewTaskRoutine().SetEnumerator(new LoopActionEnumerator(Tick));
    }

    [Inject]
    private ColliderSet teams { get; set; }

    [Inject]
    private HealthDisplayController displayController { get; set; }

    public IEntityViewsDB entityViewsDB
    {
        set { _entityViewsDB = value; }
    }

    public void Ready()
    {
    }

    public void OnFrameworkDestroyed()
    {
        _captureObserver.RemoveAction(new ObserverAction<CaptureEventArgs>(OnCaptureEvent));
    }

    protected override void Add(CapturePointView entityView)
    {
        if (entityView.ownershipComponent.ownedByMe)
        {
            // A later owned view replaces the stored ID.
            _machineId = entityView.ID;
            _tickRoutine.Start();
        }
    }

    protected override void Remove(CapturePointView entityView)
    {
        if (entityView.ownershipComponent.ownedByMe)
        {
            _machineId = -1;
            _tickRoutine.Stop();
        }
    }

    private void Tick()
    {
        var zones = _entityViewsDB.QueryEntityViews<CaptureZoneView>();

        CapturePointView capturePoint;
        // If the owned machine's view cannot be found, the zone loop is skipped and the display is
        // cleared below.
        if (_entityViewsDB.TryQueryEntityView(_machineId, out capturePoint))
        {
            for (int i = 0; i < zones.Count; i++)
            {
                CaptureZoneView zone = zones[i];
                Vector3 machineCenter = capturePoint.rigidbodyComponent.rb.worldCenterOfMass;
                Vector3 zonePosition = zone.transformComponent.GetGameObject().transform.position;
                float radius = zone.radiusComponent.GetRadius();
                bool isInside = CollectionUtility.IsInRange(machineCenter, zonePosition, radius);

                // Zones in state None never count, even when the machine is inside them.
                if (zone.captureStateComponent.GetState() == CaptureState.None)
                    continue;

                if (!isInside)
                    continue;

                MachineEntityView2 machine = _entityViewsDB.QueryEntityView<MachineEntityView2>(_machineId);
                // The first zone in query order that passes every test wins and ends the tick. A
                // hidden machine fails this test for every zone, so the display ends up cleared.
                if (machine.visibilityComponent.isVisible)
                {
                    int zoneIndex = zone.ID - ZONE_ID_OFFSET;
                    displayController.UpdateDisplay(true, zone.captureStateComponent.GetState(), zoneIndex);
                    return;
                }
            }
        }

        // Reached when there is no owned machine, no active zone contains it, or it is not
        // visible.
        displayController.UpdateDisplay(false, CaptureState.None, -1);
    }

    private void OnCaptureEvent(ref CaptureEventArgs args)
    {
        int zoneId = args.zoneIndex + ZONE_ID_OFFSET;
        CaptureZoneView zone;
        // The return value is ignored. A failed lookup is caught by the null check below.
        _entityViewsDB.TryQueryEntityView(zoneId, out zone);
        CaptureEvent captureEvent = args.teamBaseState;

        if (zone == null)
        {
            // An unknown zone on Spawn is passed over silently. Any other event for an unknown
            // zone logs an error.
            if (captureEvent != CaptureEvent.Spawn)
                Utility.Console.LogError(StringLookup.Get(115433765) + captureEvent + StringLookup.Get(115433813));
            return;
        }

        switch (captureEvent)
        {
            case CaptureEvent.CaptureStarted:
                // Capturing is shown only when the attacking team passes IsLockTarget. Otherwise
                // the zone shows no state.
                if (teams.IsLockTarget(args.attackingTeam))
                    zone.captureStateComponent.SetState(CaptureState.Capturing);
                else
                    zone.captureStateComponent.SetState(CaptureState.None);
                break;
            case CaptureEvent.CaptureStoppedNoAttackers:
            case CaptureEvent.CaptureUnlocked:
                zone.captureStateComponent.SetState(CaptureState.None);
                break;
            case CaptureEvent.CaptureStoppedByDefenders:
            case CaptureEvent.CaptureLocked:
                // Defending is set when the defending team passes IsLockTarget, and Contested is
                // set otherwise.
                if (teams.IsLockTarget(args.defendingTeam))
                    zone.captureStateComponent.SetState(CaptureState.Defending);
                else
                    zone.captureStateComponent.SetState(CaptureState.Contested);
                break;
            case CaptureEvent.CaptureCompleted:
                // Completion colours the zone Ally or Enemy by the attacking team, then clears the
                // state. Events not listed leave the zone unchanged.
                if (teams.IsLockTarget(args.attackingTeam))
                    zone.teamVisualComponent.visualTeam = TeamColor.Ally;
                else
                    zone.teamVisualComponent.visualTeam = TeamColor.Enemy;
                zone.captureStateComponent.SetState(CaptureState.None);
                break;
        }
    }
}
