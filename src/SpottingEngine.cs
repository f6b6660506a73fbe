/*
 * Decides each frame which CoolantView entities are spotted and reports changes to the graphics
 * observer. A task started in Ready calls CheckSpotting every frame; it tests radar, enemy machine
 * spotters and team spotters, whose helpers set the spotted flag themselves, and clears the flag
 * when none apply. Spot requests and team spotting-state changes arrive through observers
 * subscribed in the constructor and removed in OnFrameworkDestroyed. When any non-local player
 * view exists, spotting by a spotter is also broadcast as an EnemySpotted network event.
 */
using System.Collections;
using System.Collections.Generic;
using RCNetwork.Events;
using Svelto.Context;
using Svelto.ECS;
using Svelto.Tasks;
using UnityEngine;

sealed class SpottingEngine : SingleEntityViewEngine<CoolantView>, IQueryingEntityViewEngine, IWaitForFrameworkDestruction
{
    /// <summary>
    /// Set through IQueryingEntityViewEngine; every query in this engine reads it through
    /// GetEntityViewsDB.
    /// </summary>
    public IEntityViewsDB entityViewsDB { set { viewsDB = value; } }
    
    public SpottingEngine(EventBroadcaster service, SpotRequestObserver vectorObserver, SpottedStateObservable graphicsStateObserver, TeamSpottingStateObserver teamObserver)
    {
        eventService = service;
        this.vectorObserver = vectorObserver;
        this.graphicsStateObserver = graphicsStateObserver;
        this.teamObserver = teamObserver;
        
        this.vectorObserver.AddAction(OnSpotRequested);
        this.teamObserver.AddAction(OnTeamStateChanged);
    }
    
    IEntityViewsDB GetEntityViewsDB()
    {
        return viewsDB;
    }

    public void Ready()
    {
        // Starts the endless UpdateSpotting loop, one CheckSpotting pass per frame.
        TaskRunner.Instance.Run(UpdateSpotting);
    }

    public void OnFrameworkDestroyed()
    {
        vectorObserver.RemoveAction(OnSpotRequested);
        teamObserver.RemoveAction(OnTeamStateChanged);
    }
    
    protected override void Add(CoolantView et)
    {
        // Listens for the spottable flag changing, so a view that stops being spottable is cleared
        // at once rather than on a later check.
        et.spottableComponent.GetSpottable().NotifyOnValueSet(OnSpottableChanged);
    }

    protected override void Remove(CoolantView et)
    {
        et.spottableComponent.GetSpottable().StopNotify(OnSpottableChanged);
    }

    void OnSpottableChanged(int tid, bool value)
    {
        // Only a change to false matters; becoming spotted is left to the checks.
        if (value)
            return;
        
        // tid is used as the entity id of the view to look up.
        CoolantView et = GetEntityViewsDB().QueryEntityView<CoolantView>(tid);
        if (et.spottedStateComponent.GetSpotted().value)
            ClearSpotted(et);
    }

    IEnumerator UpdateSpotting()
    {
        while (true)
        {
            CheckSpotting();
            yield return null;
        }
    }

    void CheckSpotting()
    {
        // -1 when no view is ownedByMe; radar spotting then compares teams against that value.
        var localTeamID = GetLocalTeamId();
        
        for (int j = 0; j < GetEntityViewsDB().QueryEntityViews<CoolantView>().Count; j++)
        {
            var et = GetEntityViewsDB().QueryEntityViews<CoolantView>()[j];
            
            // Throttles each view to one check per second of real time: last check at 10.4 and now
            // 11.2 gives 0.8, so the pass returns here and views after this one also wait for a
            // later frame.
            if (CurrentTime() - et.spottedStateComponent.GetLastSpotCheckTime() < 1)
                return;
            
            // Stamped before the spottable test, so non-spottable views are throttled too.
            et.spottedStateComponent.SetLastSpotCheckTime(CurrentTime());
            
            if (!et.spottableComponent.GetSpottable().value)
            {
                continue;
            }

            var isSpotted = et.spottedStateComponent.GetSpotted().value;
            // The helpers set the flag and may send an event; with || the first source found wins
            // and later ones are not tried. This method itself only clears.
            var becomesSpotted = IsSpottedByRadar(et, localTeamID) || IsSpottedByEnemy(et) || IsSpottedByTeamSpotter(et);

            if (isSpotted && becomesSpotted == false)
                ClearSpotted(et);
        }
    }

    void OnTeamStateChanged(ref TeamSpottingState ds)
    {
        // Only an enabled state spots anything; a disabled state clears nothing.
        if (false == ds.spotVisibleEnemies)
            return;
        
        for (int j = 0; j < GetEntityViewsDB().QueryEntityViews<CoolantView>().Count; j++)
        {
            var et = GetEntityViewsDB().QueryEntityViews<CoolantView>()[j];
            
            // Every visible, spottable view of a team other than ds.teamId is spotted; no network
            // event is sent.
            if (et.teamComponent.ownerTeamId != ds.teamId)
            {
                if (et.visibilityComponent.isVisible)
                {
                    if(et.spottableComponent.GetSpottable().value)
                        SetSpotted(et);
                }
            }
        }
    }

    bool IsSpottedByRadar(CoolantView et, int localTeamID)
    {
        // Radar spots visible views outside the local team while any radar of the local team is
        // active.
        if (et.visibilityComponent.isVisible && et.teamComponent.ownerTeamId != localTeamID && IsRadarActive(localTeamID))
        {
            SetSpotted(et);
            return true;
        }

        return false;
    }

    bool IsSpottedByEnemy(CoolantView et)
    {
        var spotters = GetEntityViewsDB().QueryEntityViews<MachineSpotterEntityView>();
        
        for (int j = 0; j < spotters.Count; j++)
        {
            var spotter = spotters[j];
            
            // Spotters never spot their own team.
            if (spotter.teamComponent.ownerTeamId == et.teamComponent.ownerTeamId)
                continue;
            
            if (CanSpot(spotter, et))
            {
                SpotByEnemy(spotter, et);
                return true;
            }
        }

        return false;
    }
    
    bool IsSpottedByTeamSpotter(CoolantView et)
    {
        var spotters = GetEntityViewsDB().QueryEntityViews<TeamSpotterEntityView>();
        
        for (int j = 0; j < spotters.Count; j++)
        {
            var spotter = spotters[j];
            
            // Spotters with owner team -1 are skipped.
            if (spotter.ownerTeamIdComponent.ownerTeamId == -1)
                continue;

            if (spotter.ownerTeamIdComponent.ownerTeamId == et.teamComponent.ownerTeamId)
                continue;
            
            if (CanSpotFriend(spotter, et))
            {
                SpotByTeamSpotter(spotter, et);
                return true;
            }
        }

        return false;
    }
    
    bool CanSpot(MachineSpotterEntityView spotter, CoolantView et)
    {
        if (spotter.spotOwnerComponent.ownerId == et.spotOwnerComponent.ownerId)
            return false; // avoid self-spotting
        
        if (et.visibilityComponent.isVisible == false)
            return false; // not visible enemies will not be spotted

        Vector3 spotterPosition = spotter.spotterComponent.spotPositionWorld;
        Vector3 entityPosition = GetCenterOfMass(et);
        float spotRange = spotter.spotterComponent.spotRange;

        // Compares squared distances to avoid a square root: range 50 gives 2500, so a view 60
        // away (3600) is out of range.
        if (Vector3.SqrMagnitude(entityPosition - spotterPosition) > Mathf.Pow(spotRange, 2))
            return false;

        // Enemy spotting also needs the target in the spotter's view frustum; team spotters skip
        // this test.
        if (IsInCameraView(spotter, entityPosition) == false)
            return false;

        if (IsOccluded(spotterPosition, spotter.spotterComponent.innerSpotRange, et))
            return false;

        return true;
    }
    
    static bool CanSpotFriend(TeamSpotterEntityView spotter, CoolantView friend)
    {
        // Team spotters only act on the local player's own views.
        if (friend.localPlayer.isLocal == false)
            return false;
        
        if (friend.visibilityComponent.isVisible == false)
            return false; // not visible friends will not be spotted

        Vector3 spotterPosition = spotter.spotterComponent.spotPositionWorld;
        Vector3 friendPosition = GetCenterOfMass(friend);
        float spotRange = spotter.spotterComponent.spotRange;

        if (Vector3.SqrMagnitude(friendPosition - spotterPosition) > Mathf.Pow(spotRange, 2))
            return false;

        if (IsOccluded(spotterPosition, spotter.spotterComponent.innerSpotRange, friend))
            return false;

        return true;
    }
    
    bool IsInCameraView(MachineSpotterEntityView spotter, Vector3 position)
    {
        // The spotter's entity ID is used to fetch its UnitView for the frustum.
        var cameraEntity = GetEntityViewsDB().QueryEntityView<UnitView>(spotter.ID);
        return cameraEntity.unitComponent.GetViewFrustum().IsInView(position);
    }
    
    static bool IsOccluded(Vector3 spotterPosition, float innerRange, CoolantView et)
    {
        Vector3 position = GetCenterOfMass(et);
        float distance = Vector3.Distance(spotterPosition, position);
        // The 0.01 floor keeps the division below from using a zero distance.
        float range = Mathf.Max(innerRange, 0.01f);
        
        // Targets inside the inner range are never occluded.
        if (distance < range)
            return false;

        // calculate position from outside inner range
        spotterPosition += innerRange * (position - spotterPosition) / distance;
        
        RaycastHit hit;
        // The ray starts innerRange along the line toward the target, so obstacles near the
        // spotter are ignored: spotter at the origin, target 100 away on x and innerRange 20 start
        // it at x 20. Layers in IgnoreAndRenderLayerMask never block.
        if (Physics.Linecast(spotterPosition, position, out hit, LegControllerMode.AllLayersMask & ~LegControllerMode.IgnoreAndRenderLayerMask))
            return true;

        return false;
    }

    void SpotByEnemy(MachineSpotterEntityView spotter, CoolantView enemy)
    {
        // The event is only routed when some view belongs to a non-local player.
        if (HasRemotePlayers())
            eventService.RouteEvent(NetworkEvent.EnemySpotted, new EnemySpottedEventData(spotter.teamComponent.ownerTeamId, enemy.spotOwnerComponent.ownerId));
        SetSpotted(enemy);
    }

    void SetSpotted(CoolantView enemy)
    {
        // Only the false-to-true transition dispatches, so repeated spotting sends nothing.
        if (false == enemy.spottedStateComponent.GetSpotted().value)
        {
            enemy.spottedStateComponent.GetSpotted().value = true;
            DispatchSpottedState(enemy);
        }
    }
    
    void SpotByTeamSpotter(TeamSpotterEntityView spotter, CoolantView enemy)
    {
        if (HasRemotePlayers())
            eventService.RouteEvent(NetworkEvent.EnemySpotted, new EnemySpottedEventData(spotter.ownerTeamIdComponent.ownerTeamId, enemy.spotOwnerComponent.ownerId));
        SetSpotted(enemy);
    }

    void OnSpotRequested(ref int tid)
    {
        for (int j = 0; j < GetEntityViewsDB().QueryEntityViews<CoolantView>().Count; j++)
        {
            var entityView = GetEntityViewsDB().QueryEntityViews<CoolantView>()[j];

            // tid is matched against the owner id here, not the entity id; only the first match is
            // spotted.
            if (entityView.spotOwnerComponent.ownerId == tid)
            {
                // Refreshing the check time keeps CheckSpotting from clearing the requested spot
                // for about a second.
                entityView.spottedStateComponent.SetLastSpotCheckTime(CurrentTime());
                SetSpotted(entityView);
                break;
            }
        }
    }

    void ClearSpotted(CoolantView view)
    {
        // Unlike SetSpotted, this writes and dispatches without checking the current value;
        // callers check first.
        view.spottedStateComponent.GetSpotted().value = false;
        
        DispatchSpottedState(view);
    }

    void DispatchSpottedState(CoolantView view)
    {
        // Carries the owner id and the current flag, so observers see both spot and clear changes.
        PlayerSpottedState spottedState = new PlayerSpottedState(view.spotOwnerComponent.ownerId, view.spottedStateComponent.GetSpotted().value);
        graphicsStateObserver.Dispatch(ref spottedState);
    }

    bool IsRadarActive(int teamId)
    {
        for (int j = 0; j < GetEntityViewsDB().QueryEntityViews<TeamRadarEntityView>().Count; j++)
        {
            TeamRadarEntityView view = GetEntityViewsDB().QueryEntityViews<TeamRadarEntityView>()[j];
            
            // Only radars of the given team count; any one active is enough.
            if (view.teamComponent.GetTeamId() != teamId)
                continue;
            
            if(view.radarState.isRadarActive.value)
                return true;
        }

        return false;
    }

    int GetLocalTeamId()
    {
        for (int j = 0; j < GetEntityViewsDB().QueryEntityViews<CoolantView>().Count; j++)
        {
            CoolantView view = GetEntityViewsDB().QueryEntityViews<CoolantView>()[j];
            
            if (view.spotOwnerComponent.ownedByMe)
                return view.teamComponent.ownerTeamId;
        }

        return -1;
    }

    bool HasRemotePlayers()
    {
        for (int j = 0; j < GetEntityViewsDB().QueryEntityViews<CoolantView>().Count; j++)
        {
            if (!GetEntityViewsDB().QueryEntityViews<CoolantView>()[j].localPlayer.isLocal)
                return true;
        }
        return false;
    }

    static float CurrentTime()
    {
        // Real time since startup, unaffected by Time.timeScale, so the one-second throttle
        // ignores slow motion or pause.
        return Time.realtimeSinceStartup;
    }

    static Vector3 GetCenterOfMass(CoolantView view)
    {
        // Positions use the rigidbody's world center of mass, not the transform.
        return view.rigidBodyComponent.rb.worldCenterOfMass;
    }
    
    IEntityViewsDB viewsDB;

    readonly EventBroadcaster eventService;
    readonly SpotRequestObserver vectorObserver;
    readonly SpottedStateObservable graphicsStateObserver;
    readonly TeamSpottingStateObserver teamObserver;
}
