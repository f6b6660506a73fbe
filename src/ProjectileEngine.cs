/*
 * Moves projectiles along analytic ballistic arcs on every physics tick and resolves their hits.
 * Add registers each view together with a per-projectile PhysicsContext keyed by ID and hides its
 * object, and Remove drops both entries. PhysicsTick refreshes each context and runs
 * UpdateProjectile. That method resyncs the start when flagged, destroys projectiles past their
 * range or lifetime, and otherwise sweeps the segment to the next fixed step. On a hit the
 * projectile is snapped to the hit point and destroyed. Only the locally owned copy runs
 * HandleImpact, which runs cone splash queries, sends hit and damage commands or else an impact
 * command, and then dispatches effects.
 */
using System;
using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Svelto.Command;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.IoC;
using Svelto.Ticker.Legacy;
using UnityEngine;

internal sealed class ProjectileEngine : SingleEntityViewEngine<ProjectileEntityView>, IInitialize, IPhysicallyTickable, ITickableBase {
    private ConfigData config;
    private TargetGameObjectRegistry targetRegistry;
    private EnvironmentSet environments;
    private ColliderSet colliderSet;
    private ProtoniumSystem protonium;
    private ICommandFactory commandFactory;
    private TargetAnchors anchors;
    private LayerProvider layers;
    /// <summary>
    /// The command objects are reused for every hit, and each Init call overwrites the previous
    /// contents.
    /// </summary>
    private readonly ImpactCommand impactCommand = new ImpactCommand();
    private readonly HitCommand hitCommand = new HitCommand();
    private readonly DamageCommand damageCommand = new DamageCommand();
    /// <summary>
    /// projectiles and contexts share the same ID keys and are kept in step by Add and Remove.
    /// </summary>
    private readonly Dictionary<int, ProjectileEntityView> projectiles = new Dictionary<int, ProjectileEntityView>();
    private readonly Dictionary<int, PhysicsQuery.PhysicsContext> contexts = new Dictionary<int, PhysicsQuery.PhysicsContext>();
    /// <summary>
    /// A scratch list that CollectDamagedBlocks refills for each splash target. SendHitCommand and
    /// SendDamageCommand then read it, so every call overwrites its contents.
    /// </summary>
    private readonly List<HitTarget> hitTargets = new List<HitTarget>(30);
    private ImpactExecutor impactExecutor;
    private HitExecutor hitExecutor;
    private DamageExecutor damageExecutor;
    /// <summary>
    /// A per-target scratch map from block to accumulated damage, cleared at the start of each
    /// CollectDamagedBlocks call.
    /// </summary>
    private Dictionary<BlockData, int> damageByBlock = new Dictionary<BlockData, int>(30);
    [Inject]
    private ConfigData Config {
        get {
            return config;
        }
        set {
            config = value;
        }
    }
    [Inject]
    private TargetGameObjectRegistry TargetRegistry {
        get {
            return targetRegistry;
        }
        set {
            targetRegistry = value;
        }
    }
    [Inject]
    private EnvironmentSet Environments {
        get {
            return environments;
        }
        set {
            environments = value;
        }
    }
    [Inject]
    private ColliderSet ColliderSet {
        get {
            return colliderSet;
        }
        set {
            colliderSet = value;
        }
    }
    [Inject]
    private ProtoniumSystem Protonium {
        get {
            return protonium;
        }
        set {
            protonium = value;
        }
    }
    [Inject]
    private ICommandFactory CommandFactory {
        get {
            return commandFactory;
        }
        set {
            commandFactory = value;
        }
    }
    [Inject]
    private TargetAnchors Anchors {
        get {
            return anchors;
        }
        set {
            anchors = value;
        }
    }
    [Inject]
    private LayerProvider Layers {
        get {
            return layers;
        }
        set {
            layers = value;
        }
    }
    /// <summary>
    /// The executors are built once injection has finished. They must exist before any locally
    /// owned projectile hits something.
    /// </summary>
    void global::Svelto.IoC.IInitialize.OnDependenciesInjected() {
        hitExecutor = CommandFactory.Build<HitExecutor>();
        damageExecutor = CommandFactory.Build<DamageExecutor>();
        impactExecutor = CommandFactory.Build<ImpactExecutor>();
    }
    /// <summary>
    /// A null view is ignored. A repeated ID makes Dictionary.Add throw.
    /// </summary>
    protected override void Add(ProjectileEntityView entityView) {
        if (entityView == null) {
            return;
        }
        ProjectileEntityView projectile = entityView;
        projectiles.Add(projectile.ID, projectile);
        // The object starts inactive, and UpdateProjectile skips inactive objects, so the
        // projectile stays idle until something else activates it.
        projectile.transformComponent.T.gameObject.SetActive(false);
        ProjectileParams parameters = projectile.projectileParams;
        string layerName;
        if (parameters.UsesAltLayers()) {
            layerName = PhysicsQuery.AltLayerName;
        } else {
            layerName = PhysicsQuery.DefaultLayerName;
        }
        PhysicsQuery.PhysicsContext context = new PhysicsQuery.PhysicsContext {
            targets = TargetRegistry,
            colliders = ColliderSet,
            environment = Environments,
            config = Config,
            layerName = layerName,
            collisionMask = parameters.GetCollisionMask(),
            ignoreFriendly = parameters.GetIgnoreFriendly()
        };
        contexts.Add(projectile.ID, context);
    }
    /// <summary>
    /// Removing an ID that was never added does nothing in either dictionary.
    /// </summary>
    protected override void Remove(ProjectileEntityView entityView) {
        if (entityView == null) {
            return;
        }
        ProjectileEntityView projectile = entityView;
        int id = projectile.ID;
        projectiles.Remove(id);
        contexts.Remove(id);
    }
    public void PhysicsTick(float deltaTime) {
        foreach(KeyValuePair<int, ProjectileEntityView> entry in projectiles) {
            var id = entry.Key;
            var projectile = entry.Value;
            PhysicsQuery.PhysicsContext context = contexts[id];
            var parameters = projectile.projectileParams;
            string layerName;
            if (parameters.UsesAltLayers()) {
                layerName = PhysicsQuery.AltLayerName;
            } else {
                layerName = PhysicsQuery.DefaultLayerName;
            }
            // Refresh reapplies the current mask, friendly flag and layer, so changes to the
            // parameters since Add take effect in this tick's query.
            context.Refresh(parameters.GetCollisionMask(), parameters.GetIgnoreFriendly(), layerName);
            UpdateProjectile(projectile, ref context);
        }
    }
    /// <summary>
    /// Picks which hit effects to fire. A self hit with no target damage fires only hitSelf.
    /// Otherwise target damage fires hitEnemy, plus hitSecondaryImpact unless the hit was on self.
    /// After that at most one more effect fires: protonium for a live team base, fusion shield,
    /// equalizer for a live crystal, or environment only when no target was damaged. Example:
    /// splash that damages players after striking terrain fires hitEnemy and hitSecondaryImpact.
    /// </summary>
    private static void DispatchHitEffects(ProjectileEntityView projectile, HitResult hit, bool hitTarget, bool secondary) {
        HitDispatchers dispatchers;
        TargetType targetType;
        bool hitSelf;
        ProjectileParams parameters = projectile.projectileParams;
        dispatchers = projectile.hitDispatchers;
        bool isLocal = parameters.IsLocal();
        Vector3 point = hit.point;
        Vector3 normal = hit.normal;
        hitSelf = hit.hitSelf;
        targetType = hit.targetType;
        var info = new TargetInfo(targetType, projectile.itemComponent.itemDescriptor, projectile.projectileParams.UsesAltLayers(), true, hit.hitSelf, point, Quaternion.identity, normal, secondary, isLocal, false, null, 0, true, false);
        if (hitSelf && !hitTarget) {
            dispatchers.hitSelf.Dispatch(ref info);
        } else {
            if (hitTarget) {
                dispatchers.hitEnemy.Dispatch(ref info);
                if (!hitSelf) {
                    dispatchers.hitSecondaryImpact.Dispatch(ref info);
                }
            }
            if (targetType == TargetType.TeamBase && !hit.targetDead) {
                dispatchers.hitProtonium.Dispatch(ref info);
            } else if (targetType == TargetType.FusionShield) {
                dispatchers.hitFusionShield.Dispatch(ref info);
            } else if (targetType == TargetType.EqualizerCrystal && !hit.targetDead) {
                dispatchers.hitEqualizer.Dispatch(ref info);
            } else if (!hitTarget) {
                dispatchers.hitEnvironment.Dispatch(ref info);
            }
        }
    }
    private void UpdateProjectile(ProjectileEntityView projectile, ref PhysicsQuery.PhysicsContext context) {
        Transform projectileTransform = projectile.transformComponent.T;
        // Hidden or already destroyed projectiles are left untouched.
        if (!projectileTransform.gameObject.activeInHierarchy || !projectile.lifecycle.GetIsActive()) {
            return;
        }
        Trajectory trajectory = projectile.trajectory;
        Lifetime lifetime = projectile.lifetime;
        ProjectileParams parameters = projectile.projectileParams;
        ProjectileLifecycle lifecycle = projectile.lifecycle;
        float travelled = Vector3.Distance(trajectory.GetStartPosition(), projectileTransform.position);
        // Resync restarts the clock at the current time and shifts the start position by the
        // shooter's predicted movement. That prediction is the rigidbody position advanced by
        // velocity times lag, minus the recorded shooter position. Example: with a lag of 0.1 s
        // and a velocity of (10,0,0), the shooter is extrapolated 1 unit further along x.
        if (lifecycle.NeedsResync()) {
            float lag = Time.timeSinceLevelLoad - lifetime.GetStartTime();
            lifetime.SetStartTime(Time.timeSinceLevelLoad);
            lifecycle.SetNeedsResync(false);
            Vector3 shooterPosition = Anchors.GetRigidbody(TargetType.Player, parameters.GetOwnerId()).position;
            shooterPosition += Anchors.GetRigidbody(TargetType.Player, parameters.GetOwnerId()).velocity * lag;
            Vector3 offset = shooterPosition - trajectory.GetShooterPosition();
            trajectory.SetStartPosition(trajectory.GetStartPosition() + offset);
        }
        float elapsed = Time.timeSinceLevelLoad - lifetime.GetStartTime();
        // Either limit destroys the projectile. For example, with a max range of 100, a travelled
        // distance of 101 ends it even if lifetime remains.
        if (travelled > projectile.range.maxRange || elapsed > lifetime.GetMaxDuration()) {
            DestroyProjectile(projectile);
            return;
        }
        // The position is only advanced on a miss. On a hit, SweepSegment has already placed the
        // projectile at the hit point.
        if (!CheckCollision(elapsed, projectile, ref context)) {
            projectileTransform.position = ComputePosition(elapsed, trajectory.GetStartPosition(), trajectory.GetStartVelocity(), projectile.physics.gravity);
        }
    }
    /// <summary>
    /// Closed-form ballistic position p = s + v·t + ½·g·t². Example: s = 0, v = (0,0,20), g =
    /// (0,-9.81,0) and t = 0.5 give (0,-1.226,10).
    /// </summary>
    private static UnityEngine.Vector3 ComputePosition(float time, UnityEngine.Vector3 start, UnityEngine.Vector3 velocity, UnityEngine.Vector3 gravity) {
        UnityEngine.Vector3 travel = velocity * time;
        UnityEngine.Vector3 drop = 0.5f * gravity * time * time;
        return start + travel + drop;
    }
    /// <summary>
    /// Sweeps from the position at elapsed to the position one fixedDeltaTime later, so the test
    /// covers the path the projectile travels before the next tick.
    /// </summary>
    private bool CheckCollision(float elapsed, ProjectileEntityView projectile, ref PhysicsQuery.PhysicsContext context) {
        Trajectory trajectory = projectile.trajectory;
        float time = elapsed;
        UnityEngine.Vector3 current = ComputePosition(time, trajectory.GetStartPosition(), trajectory.GetStartVelocity(), projectile.physics.gravity);
        UnityEngine.Vector3 next = ComputePosition(time + UnityEngine.Time.fixedDeltaTime, trajectory.GetStartPosition(), trajectory.GetStartVelocity(), projectile.physics.gravity);
        return SweepSegment(current, current, next, projectile, ref context, elapsed);
    }
    /// <summary>
    /// The hit result is seeded with the segment start and a normal pointing back along the path
    /// before SweepTest fills it in.
    /// </summary>
    private bool SweepSegment(UnityEngine.Vector3 from, UnityEngine.Vector3 sweepFrom, UnityEngine.Vector3 to, ProjectileEntityView projectile, ref PhysicsQuery.PhysicsContext context, float elapsed) {
        HitResult hit;
        bool collided;
        UnityEngine.Vector3 direction;
        PhysicsQuery.PhysicsContext contextCopy = context;
        PhysicsQuery.Ray2 ray;
        HitResult initial;
        PhysicsQuery.Ray2 sweep;
        float length;
        ray = BuildRay(from, to, out direction, out length);
        initial = new HitResult();
        initial.point = from;
        initial.normal = -direction;
        hit = initial;
        sweep = BuildRay(sweepFrom, to, out direction, out length);
        collided = PhysicsQuery.SweepTest(ref ray, ref sweep, ref contextCopy, ref hit);
        if (!collided) {
            return false;
        }
        // Only the owner's copy applies impact and damage, but every copy is moved to the hit
        // point and destroyed.
        if (projectile.owner.isLocal) {
            HandleImpact(projectile, hit, elapsed);
        }
        projectile.transformComponent.T.position = hit.point;
        DestroyProjectile(projectile);
        return true;
    }
    /// <summary>
    /// The splash radius is taken from the tuning's GetRearDamping value. Splash is skipped for
    /// fusion shield hits and self hits. If no group took damage, an impact command is sent
    /// instead, and effects are dispatched with hitTarget true when any group did take damage.
    /// </summary>
    private void HandleImpact(ProjectileEntityView projectile, HitResult hit, float elapsed) {
        bool hitPlayers, hitBases, hitCrystals;
        OverlapQuery.OverlapResult overlap;
        TargetType targetType;
        IWheelTuning tuning = projectile.tuning;
        ProjectileParams parameters = projectile.projectileParams;
        float radius = tuning.GetRearDamping();
        targetType = hit.targetType;
        hitPlayers = false;
        hitBases = false;
        hitCrystals = false;
        if (targetType != TargetType.FusionShield && !hit.hitSelf) {
            overlap = QuerySplash(projectile, radius, ref hit);
            hitPlayers = ApplySplash(projectile, ref hit, overlap.players, TargetType.Player);
            hitBases = ApplySplash(projectile, ref hit, overlap.teamBases, TargetType.TeamBase);
            hitCrystals = ApplySplash(projectile, ref hit, overlap.crystals, TargetType.EqualizerCrystal);
        }
        if (!hitPlayers && !hitBases && !hitCrystals) {
            impactCommand.Init(parameters.GetOwnerId(), projectile.itemComponent.itemDescriptor, hit.point, hit.normal, true, hit.hitSelf, Layers.GetLayer(), targetType);
            impactExecutor.Inject(impactCommand).Execute();
        }
        DispatchHitEffects(projectile, hit, hitPlayers || hitBases || hitCrystals, false);
    }
    /// <summary>
    /// For each target in one overlap group, rebuilds hitTargets and sends a hit command when any
    /// block took damage. A damage command goes only to the first such target, because damageSent
    /// is local to the call. Each of the three groups can therefore send one damage command.
    /// </summary>
    private bool ApplySplash(ProjectileEntityView projectile, ref HitResult hit, Dictionary<int, FasterList<BlockData>> blocksByTarget, TargetType targetType) {
        bool anyHit = false;
        bool damageSent = false;
        int targetId;
        FasterList<BlockData> blocks;
        foreach (KeyValuePair<int, FasterList<BlockData>> entry in blocksByTarget) {
            targetId = entry.Key;
            blocks = entry.Value;
            hitTargets.Clear();
            CollectDamagedBlocks(blocks, projectile.damageModifiers);
            if (hitTargets.Count > 0) {
                SendHitCommand(targetId, targetType, projectile);
                if (!damageSent) {
                    SendDamageCommand(targetId, targetType, ref hit, projectile);
                    damageSent = true;
                }
                anyHit = true;
            }
        }
        return anyHit;
    }
    private void SendHitCommand(int targetId, TargetType targetType, ProjectileEntityView projectile) {
        if (hitTargets.Count <= 0) {
            return;
        }
        hitCommand.Init(projectile.projectileParams.GetOwnerId(), targetId, hitTargets, Layers.GetLayer(), targetType);
        ((ICommand)this.hitExecutor.Inject(hitCommand)).Execute();
    }
    /// <summary>
    /// The first hit block is the reference point. The offset sent is the hit point minus that
    /// block's world position.
    /// </summary>
    private void SendDamageCommand(int targetId, TargetType targetType, ref HitResult hit, ProjectileEntityView projectile) {
        if (hitTargets.Count <= 0) {
            return;
        }
        Rigidbody body = Anchors.GetRigidbody(targetType, targetId);
        HitTarget first = hitTargets[0];
        UnityEngine.Vector3 blockPosition = Ballistics.GetBlockPosition(first.block, body, targetType);
        UnityEngine.Vector3 offset = hit.point - blockPosition;
        damageCommand.Init(first.block, projectile.projectileParams.GetOwnerId(), targetId, targetType, projectile.itemComponent.itemDescriptor, offset, hit.normal, 0);
        damageExecutor.Inject(damageCommand);
        damageExecutor.Execute();
    }
    /// <summary>
    /// Builds a cone query at the hit point that faces the projectile's forward direction, using
    /// the splash angle and extra-hit limit. The projectile's team ID goes into the overlap
    /// context.
    /// </summary>
    private OverlapQuery.OverlapResult QuerySplash(ProjectileEntityView projectile, float radius, ref HitResult hit) {
        OverlapQuery.OverlapResult result;
        OverlapQuery.ConeQuery query, cone;
        cone = new OverlapQuery.ConeQuery();
        cone.center = hit.point;
        cone.radius = radius;
        cone.direction = projectile.transformComponent.T.forward;
        cone.maxHits = projectile.splash.additionalHits;
        cone.angle = projectile.splash.coneAngle;
        query = cone;
        OverlapQuery.OverlapContext context,
        setup;
        setup = new OverlapQuery.OverlapContext();
        setup.targets = TargetRegistry;
        setup.anchors = Anchors;
        setup.config = Config;
        setup.environment = Environments;
        setup.colliders = ColliderSet;
        setup.team = projectile.projectileParams.GetTeamId();
        context = setup;
        result = OverlapQuery.QueryCone(ref query, ref context, ref hit);
        return result;
    }
    /// <summary>
    /// Total damage is split evenly across the blocks before the modifiers are applied. Example:
    /// 300 damage over 3 blocks starts at 100 per block. An empty list skips the loop, so the
    /// division never runs with a count of zero. The caller must clear hitTargets first, because
    /// CollectHits appends to it.
    /// </summary>
    private void CollectDamagedBlocks(IList<BlockData> blocks, IDamageModifiers modifiers) {
        this.damageByBlock.Clear();
        for (int i = blocks.Count - 1; i >= 0; i--) {
            BlockData block = blocks[i];
            float damage = DamageMath.ApplyModifiers(modifiers, (float) modifiers.damage / (float) blocks.Count);
            this.Protonium.AccumulateDamage(block, damage, modifiers.protoniumDamageScale, ref this.damageByBlock);
        }
        if (this.damageByBlock.Count > 0) {
            this.Protonium.CollectHits(this.damageByBlock, this.hitTargets);
        }
    }
    /// <summary>
    /// Returns a unit direction plus the segment length. Example: from (0,0,0) to (3,4,0) gives a
    /// length of 5 and a direction of (0.6,0.8,0).
    /// </summary>
    private static PhysicsQuery.Ray2 BuildRay(UnityEngine.Vector3 from, UnityEngine.Vector3 to, out UnityEngine.Vector3 direction, out float length) {
        direction = to - from;
        length = direction.magnitude;
        direction = direction / length;
        PhysicsQuery.Ray2 ray = new PhysicsQuery.Ray2 {
            origin = from,
            direction = direction,
            distance = length
        };
        return ray;
    }
    /// <summary>
    /// Fires the destroyed event with the ID and marks the projectile inactive so later ticks skip
    /// it. The view stays registered until Remove is called.
    /// </summary>
    private static void DestroyProjectile(ProjectileEntityView projectile) {
        var id = projectile.ID;
        projectile.lifecycle.GetDestroyedDispatcher().Dispatch(ref id);
        projectile.lifecycle.SetIsActive(false);
    }
    internal struct PendingHit {
        public BlockData target;
        public int shotId;
        public int impactIndex;
    }
}
