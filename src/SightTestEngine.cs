/*
 * Each tick, tells the crosshair whether any selected, enabled weapon owned by the local player
 * has a line of sight to its aim point. The raycast runs only while the crosshair type is Nano,
 * and any other type reports false. Views are queried from the entity views DB, which the
 * framework sets through entityViewsDB. The remaining dependencies arrive through the injected
 * properties, and all of them must be set before the first Tick. The loop stops at the first
 * weapon found in sight.
 */
using Simulation.Hardware.Weapons;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Ticker.Legacy;

internal sealed class SightTestEngine : ITickable, IQueryingEntityViewEngine, ITickableBase, IEngine {
    private CrosshairState crosshairState;
    private TargetGameObjectRegistry terrain;
    private ColliderSet colliders;
    private EnvironmentSet environment;
    private ConfigData teams;
    private TargetAnchors targets;
    private FrameClock frames;
    private IEntityViewsDB entityViews;
    public SightTestEngine() {}
    [Inject]
    internal CrosshairState CrosshairState {
        private get {
            return crosshairState;
        }
        set {
            crosshairState = value;
        }
    }
    [Inject]
    internal TargetGameObjectRegistry Terrain {
        private get {
            return terrain;
        }
        set {
            terrain = value;
        }
    }
    [Inject]
    internal ColliderSet Colliders {
        private get {
            return colliders;
        }
        set {
            colliders = value;
        }
    }
    [Inject]
    internal EnvironmentSet Environment {
        private get {
            return environment;
        }
        set {
            environment = value;
        }
    }
    [Inject]
    internal ConfigData Teams {
        private get {
            return teams;
        }
        set {
            teams = value;
        }
    }
    [Inject]
    internal TargetAnchors Targets {
        private get {
            return targets;
        }
        set {
            targets = value;
        }
    }
    [Inject]
    internal FrameClock Frames {
        private get {
            return frames;
        }
        set {
            frames = value;
        }
    }
    private IEntityViewsDB GetEntityViewsDB() {
        return entityViews;
    }
    /// <summary>
    /// Write-only setter used by the ECS framework. GetEntityViewsDB reads the value back for
    /// queries.
    /// </summary>
    public IEntityViewsDB entityViewsDB {
        set {
            entityViews = value;
        }
    }
    public void Ready() {}
    public void Tick(float deltaTime) {
        // False is reported whenever the crosshair is not Nano or no view qualifies, so the hit
        // state is refreshed every tick rather than left stale.
        bool inSight = false;
        if (CrosshairState.GetCurrentCrosshair() == CrosshairType.Nano) {
            FasterReadOnlyList<TargetEntityView2> views = GetEntityViewsDB().QueryEntityViews<TargetEntityView2>();
            for (int i = 0; i < views.Count; i++) {
                TargetEntityView2 view = views[i];
                if (view.owner.IsLocal() && !view.status.disabled && view.selection.selected && !inSight) {
                    inSight = IsTargetInSight(view);
                    if (inSight) {
                        break;
                    }
                }
            }
        }
        CrosshairState.NotifyHitState(inSight);
    }
    private bool IsTargetInSight(TargetEntityView2 view) {
        // Only the first muzzle is tested, so each qualifying view needs at least one.
        UnityEngine.Vector3 origin = view.muzzles.GetMuzzles()[0].position;
        HitResult[] results;
        // The direction is the raw vector to the aim point. The ray length comes from the weapon's
        // max range, not from the distance to the aim point.
        UnityEngine.Vector3 direction = view.aim.GetAimPoint() - origin;
        PhysicsQuery.Ray2 ray = new PhysicsQuery.Ray2 {
            origin = origin,
            direction = direction,
            distance = view.range.maxRange
        };
        // The buffer has room for one result, and only its hasHit flag is read.
        results = new HitResult[1];
        PhysicsQuery.PhysicsContext context = new PhysicsQuery.PhysicsContext {
            targets = Terrain,
            colliders = Colliders,
            environment = Environment,
            config = Teams,
            collisionMask = Colliders.GetCollisionMask(),
            ignoreFriendly = false
        };
        PhysicsQuery.Raycast(ref ray, ref context, results, false);
        return results[0].hasHit;
    }
}
