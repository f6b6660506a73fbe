/*
 * Tracks which static target each local screen entity's field is touching and reports hits on the
 * environment. Add subscribes OnEnter and OnExit to the entity's enter and exit notifiers. An
 * enter event picks or refreshes the current target in the field's social state, or dispatches an
 * environment hit. Exit events drop colliders until the target is released. The entity views
 * database must be set before any callback, since every handler queries it by entity id.
 */
using System;
using Simulation.Hardware.Weapons;
using Svelto.ECS;
using Svelto.IoC;
using UnityEngine;

sealed class TargetSelectionEngine : SingleEntityViewEngine<ScreenEntityView>, IQueryingEntityViewEngine
{
    [Inject]
    internal TargetGameObjectRegistry WeaponConfig
    {
        get;
        private set;
    }

    [Inject]
    internal EnvironmentSet TeamLookup
    {
        get;
        private set;
    }

    [Inject]
    internal ColliderSet TargetRegistry
    {
        get;
        private set;
    }

    IEntityViewsDB _entityViewsDB;

    public IEntityViewsDB GetEntityViewsDB()
    {
        return _entityViewsDB;
    }

    /// <summary>
    /// Assigned from outside; the handlers read the database only through GetEntityViewsDB.
    /// </summary>
    public IEntityViewsDB entityViewsDB
    {
        set { _entityViewsDB = value; }
    }

    public void Ready()
    {
    }

    public Type[] GetEntityViewTypes()
    {
        return new Type[]
        {
            typeof (ScreenEntityView)
        };
    }

    protected override void Add(ScreenEntityView entityView)
    {
        // Views that are not local are never subscribed, so their fields produce no target or hit
        // events.
        if (!entityView.settings.isLocal)
        {
            return;
        }
        
        TargetNotifierSource notifier = entityView.progression;
        notifier.GetOnEnter().NotifyOnValueSet(OnEnter);
        notifier.GetOnExit().NotifyOnValueSet(OnExit);
    }

    protected override void Remove(ScreenEntityView entityView)
    {
        HealthComponent health = entityView.identity;
        // Handlers are removed only when the entity has an owner or is detached; otherwise the
        // subscriptions made in Add stay on the notifiers.
        if (health.HasOwner() ||
            health.IsDetached())
        {
            TargetNotifierSource notifier = entityView.progression;
            notifier.GetOnEnter().StopNotify(OnEnter);
            notifier.GetOnExit().StopNotify(OnExit);
        }
    }

    void OnEnter(int entityID, Collider col)
    {
        ScreenEntityView forceFieldEntityView;
        // Enter events count only while the field's loadout is selected, and colliders on the
        // ignored layer never become targets.
        if (GetEntityViewsDB().TryQueryEntityView(entityID, out forceFieldEntityView) && forceFieldEntityView.loadout.selected)
        {
            if (col.gameObject.layer == LegControllerMode.IgnoreLayer)
            {
                return;
            }
            
            var forceFieldPosition = forceFieldEntityView.presentation.GetPosition();
            this.handleMechEnter(forceFieldEntityView, col, forceFieldPosition);
        }
    }

    void OnExit(int entityID, Collider col)
    {
        ScreenEntityView forceFieldEntityView;
        if (GetEntityViewsDB().TryQueryEntityView(entityID, out forceFieldEntityView))
        {
            handleMechExit(forceFieldEntityView, col);

            // The exit dispatch fires for every entity found in the database, after target
            // tracking, whether or not the field is selected.
            forceFieldEntityView.statistics.ExitDispatcher().Dispatch(ref entityID);
        }
    }

    void handleMechEnter(ScreenEntityView field, Collider collider, Vector3  spawnPosition)
    {
        HealthComponent owner = field.identity;
        TargetEntityView3 ownerView;
        // Stops early when the field's owner is itself marked ignored.
        if (owner.HasOwner() && GetEntityViewsDB().TryQueryEntityView(owner.GetTargetId(), out ownerView) && ownerView.targetState.IsIgnored())
        {
            return;
        }

        TargetType targetType = TargetTypeMap.GetTargetType(collider.gameObject.layer);
        if (targetType == TargetType.Environment)
        {
            // For the environment, the hit point becomes the point on the collider's bounds
            // nearest the field's layout position, and no target is recorded.
            spawnPosition = collider.ClosestPointOnBounds(field.layout.T.position);
            this.DispatchHitEnvironment(field.matchState, field.ID, spawnPosition);
            return;
        }

        int targetID;
        // Only static target types whose team falls in a different group from the field's player
        // pass; anything else leaves the current target unchanged.
        if (!TargetTypeMap.IsStaticTarget(targetType) || !this.SanitizeCollider(collider, targetType, out targetID, field.identity.GetPlayerId()))
        {
            return;
        }
        var target = field.socialState;
        // With no target, or the same target again, the collider is added and all fields set; the
        // next block switches to a different target and clears the collider list first, so it only
        // holds colliders of the new target.
        if (!target.HasTarget() || target.GetTargetId() == targetID)
        {
            target.Colliders().Add(collider);
            target.SetHasTarget(true);
            target.SetTargetTeam(this.TeamLookup.GetTeam(targetType, targetID));
            target.SetTargetId(targetID);
            target.SetTargetType(targetType);
            target.SetTargetTransform(collider.transform);
            target.SetHitPoint(spawnPosition);
        }
        if (target.HasTarget() && target.GetTargetId() != targetID)
        {
            target.Colliders().FastClear();
            target.Colliders().Add(collider);
            target.SetTargetTeam(this.TeamLookup.GetTeam(targetType, targetID));
            target.SetTargetId(targetID);
            target.SetTargetType(targetType);
            target.SetTargetTransform(collider.transform);
            target.SetHitPoint(spawnPosition);
        }
        if (!target.HasTarget() || target.GetTargetId() != targetID)
        {
            return;
        }
        // Refreshes transform and hit point to this collider, the latest one entered.
        target.SetTargetTransform(collider.transform);
        target.SetHitPoint(spawnPosition);
    }

    void handleMechExit(ScreenEntityView field, Collider collider)
    {
        TargetType targetType = TargetTypeMap.GetTargetType(collider.gameObject.layer);
        if (targetType == TargetType.Environment || !TargetTypeMap.IsStaticTarget(targetType))
        {
            return;
        }

        var target = field.socialState;
        int targetID;
        // Exits from colliders that do not belong to the current target are ignored.
        if (!target.HasTarget() || !this.SanitizeCollider(collider, targetType, out targetID, field.identity.GetPlayerId()) || target.GetTargetId() != targetID)
        {
            return;
        }
        // Colliders are counted per target. With two colliders of target 7 entered, the first exit
        // leaves one and keeps the target. The second exit empties the list and clears HasTarget.
        target.Colliders().UnorderedRemove(collider);
        if (target.Colliders().Count <= 0)
        {
            target.SetHasTarget(false);
            target.Colliders().FastClear();
        }
    }

    void DispatchHitEnvironment(HitDispatchers dispatchComponent, int id, Vector3 position)
    {
        TargetInfo arg = new TargetInfo(id, position, Quaternion.identity, Vector3.up);
        dispatchComponent.hitEnvironment.Dispatch(ref arg);
    }

    bool SanitizeCollider(Collider collider, TargetType targetType, out int targetID, int playerID)
    {
        // Uses the collider's root object, so colliders on child objects resolve through the same
        // root.
        GameObject gameObject = collider.transform.root.gameObject;
        targetID = WeaponConfig.GetId(targetType, gameObject);
        int num                     = this.TeamLookup.GetTeam(targetType, targetID);
        // Returns true when the player's group key differs from the key found for the target's
        // team; targetID is assigned either way.
        return !(TargetRegistry.FindGroupKey(TargetType.Player, playerID) == TargetRegistry.FindGroupKey(targetType, num));
    }
}
