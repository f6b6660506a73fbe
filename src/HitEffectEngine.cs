/*
 * Shows pooled particle and sound effects where weapon hits land. Each added HitEntityView is
 * stored under its weapon's item descriptor and has its impact prefabs preallocated. For owner or
 * mothership entities the engine also subscribes its display handlers to that view's hit
 * dispatchers, and hits reported by the HitObserver reach the same handlers through OnPlayerHit,
 * routed by target type. Each handler picks a prefab variant, writes it into a shared prefab
 * field, then asks the pool for an instance by prefab name, passing a factory delegate that reads
 * that same field.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Simulation.Hardware.Weapons;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Observer;
using UnityEngine;

sealed class HitEffectEngine : SingleEntityViewEngine<HitEntityView>, Svelto.Context.IWaitForFrameworkDestruction
{
    /// <summary>
    /// Keyed by the weapon's item descriptor; a second view with the same descriptor replaces the
    /// first. The handlers index it without a check, so OnPlayerHit filters out unknown descriptors
    /// first.
    /// </summary>
    System.Collections.Generic.Dictionary<ItemDescriptor, HitEntityView> hitEffectsMap = new System.Collections.Generic.Dictionary<ItemDescriptor, HitEntityView>();
    /// <summary>
    /// Each delegate is created once in the constructor, so every Preallocate and Use call passes
    /// the same instance instead of converting a method group each time.
    /// </summary>
    System.Func<GameObject> poolSelf;
    System.Func<GameObject> poolEnemy;
    System.Func<GameObject> poolSecondary;
    System.Func<GameObject> poolFusionShield;
    System.Func<GameObject> poolEqualizer;
    System.Func<GameObject> poolProtonium;

    System.Func<GameObject> poolAudio;
    /// <summary>
    /// Shared with the Pool* factory methods: a newly built pooled object comes from whatever
    /// prefab was stored here last, either by CreateObjectPools or by the Get*OnHitPrefab methods.
    /// </summary>
    GameObject prefabEnemy;
    GameObject prefabSecondary;
    GameObject prefabSelf;
    GameObject prefabEqualizer;
    GameObject prefabFusionHit;
    GameObject prefabProtonium;
    HitObserver _hitObserver;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    GameObjectPool _gameObjectPoolService;
    [Svelto.IoC.Inject]
    internal GameObjectPool Pool
    {
        get { return _gameObjectPoolService; }
        private set { _gameObjectPoolService = value; }
    }

    public HitEffectEngine()
    {
        poolAudio = PoolAudio;
        poolEnemy = PoolEnemy;
        poolSelf = PoolSelf;
        poolProtonium = PoolProtonium;
        poolEqualizer = PoolEqualizer;
        poolFusionShield = PoolFusion;
        poolSecondary = PoolSecondary;
    }

    /// <summary>
    /// Registers OnPlayerHit with the observer; OnFrameworkDestroyed removes that action again.
    /// </summary>
    public HitEffectEngine(HitObserver hitObserver) : this()
    {
        _hitObserver = hitObserver;
        _hitObserver.AddAction(OnPlayerHit);
    }

    /// <summary>
    /// The map entry and pools are set up for every view, but dispatcher subscriptions only for
    /// owner or mothership views; other views get effects only through OnPlayerHit.
    /// </summary>
    protected override void Add(HitEntityView hitEffectsEntityViewComponent)
    {
        var hitEffectsEntityView = hitEffectsEntityViewComponent;

        hitEffectsMap[hitEffectsEntityView.weaponData.itemDescriptor] = hitEffectsEntityView;

        CreateObjectPools(hitEffectsEntityView, hitEffectsEntityViewComponent.entityStateComponent.isMine);

        if (hitEffectsEntityViewComponent.entityStateComponent.isOwner || hitEffectsEntityViewComponent.entityStateComponent.isMothership)
        {
            var hitEffectsInfo = hitEffectsEntityView.hitEffects;

            hitEffectsInfo.hitEnemy.subscribers += DisplayFXOnHitEnemy;
            // Environment hits reuse the enemy-impact handler.
            hitEffectsInfo.hitEnvironment.subscribers += DisplayFXOnHitEnemy;
            hitEffectsInfo.hitSelf.subscribers += DisplayFXOnHitSelf;
            hitEffectsInfo.hitProtonium.subscribers += DisplayFxOnHitProtonium;
            hitEffectsInfo.hitFusionShield.subscribers += DisplayFxOnHitShield;
            hitEffectsInfo.hitSecondaryImpact.subscribers += DisplayFxOnHitSecondary;
            hitEffectsInfo.hitEqualizer.subscribers += DisplayFXOnHitEqualizer;
        }
    }

    /// <summary>
    /// Unsubscribes the same handlers Add subscribed, under the same owner-or-mothership test, so
    /// each += is matched by a -=.
    /// </summary>
    protected override void Remove(HitEntityView hitEffectsEntityViewComponent)
    {
        var hitEffectsEntityView = hitEffectsEntityViewComponent;

        if (hitEffectsEntityViewComponent.entityStateComponent.isOwner || hitEffectsEntityViewComponent.entityStateComponent.isMothership)
        {
            var hitEffectsInfo = hitEffectsEntityView.hitEffects;

            hitEffectsInfo.hitEnemy.subscribers -= DisplayFXOnHitEnemy;
            hitEffectsInfo.hitEnvironment.subscribers -= DisplayFXOnHitEnemy;
            hitEffectsInfo.hitSelf.subscribers -= DisplayFXOnHitSelf;
            hitEffectsInfo.hitProtonium.subscribers -= DisplayFxOnHitProtonium;
            hitEffectsInfo.hitFusionShield.subscribers -= DisplayFxOnHitShield;
            hitEffectsInfo.hitSecondaryImpact.subscribers -= DisplayFxOnHitSecondary;
            hitEffectsInfo.hitEqualizer.subscribers -= DisplayFXOnHitEqualizer;
        }
    }

    void Svelto.Context.IWaitForFrameworkDestruction.OnFrameworkDestroyed()
    {
        _hitObserver.RemoveAction(OnPlayerHit);
    }

    /// <summary>
    /// Routes an observed hit to the display handlers, passing null for the dispatcher argument,
    /// which none of them read. Target types without a case show nothing.
    /// </summary>
    void OnPlayerHit(ref TargetInfo _HitData)
    {
       if (hitEffectsMap.ContainsKey(_HitData.ItemDesc) == false)
            return;
        
        switch (_HitData.TargetType)
        {
            case TargetType.Player:
                // Advanced player hits show only the self impact; all other player hits show the
                // enemy impact plus the secondary impact.
                if (_HitData.IsAdvanced)
                    DisplayFXOnHitSelf(null, _HitData);
                else
                {
                    DisplayFXOnHitEnemy(null, _HitData);
                    DisplayFxOnHitSecondary(null, _HitData);
                }
                break;
            case TargetType.Environment:
                DisplayFXOnHitEnemy(null, _HitData);
                break;
            case TargetType.FusionShield:
                DisplayFxOnHitShield(null, _HitData);
                break;
            case TargetType.TeamBase:
                DisplayFXOnHitEnemy(null, _HitData);
                DisplayFxOnHitProtonium(null, _HitData);
                break;
            case TargetType.EqualizerCrystal:
                DisplayFXOnHitEnemy(null, _HitData);
                // Equalizer hits always show the enemy impact, and the equalizer impact only when
                // bHitEqualizerImpact is false.
                if (_HitData.bHitEqualizerImpact == false)
                    DisplayFXOnHitEqualizer(null, _HitData);
                break;
        }
    }

    /// <summary>
    /// Picks prefab variants by isMine and preallocates one pooled object for each, keyed by prefab
    /// name. For the enemy impact the mine variant is prefab_E, while the others use prefabMine;
    /// the self impact has a single variant.
    /// </summary>
    void CreateObjectPools(HitEntityView hitEffectsEntityView, bool isMine)
    {
        // Protonium and equalizer pools exist only in BattleArena mode, so hits of those kinds in other
        // modes rely on Use creating objects on demand.
        if (GameModeService.GetGameModeType() == GameModeType.BattleArena)
        {
            prefabProtonium = isMine ? hitEffectsEntityView.protoniumImpact.prefabMine : hitEffectsEntityView.protoniumImpact.prefab;
            Pool.Preallocate(prefabProtonium.name, 1, poolProtonium);

            prefabEqualizer = isMine ? hitEffectsEntityView.equalizerImpact.prefabMine : hitEffectsEntityView.equalizerImpact.prefab;
            Pool.Preallocate(prefabEqualizer.name, 1, poolEqualizer);
        }

        if(isMine)
        {
            prefabEnemy = hitEffectsEntityView.enemyImpact.prefab_E;
            prefabFusionHit = hitEffectsEntityView.fusionShieldImpact.prefabMine;
            prefabSecondary = hitEffectsEntityView.secondaryImpact.prefabMine;
        }
        else
        {
            prefabEnemy = hitEffectsEntityView.enemyImpact.prefab;
            prefabFusionHit = hitEffectsEntityView.fusionShieldImpact.prefab;
            prefabSecondary = hitEffectsEntityView.secondaryImpact.prefab;
        }
        prefabSelf = hitEffectsEntityView.selfImpact.prefab;

        // Each factory reads the prefab field assigned just above, so these calls must come after
        // the assignments.
        Pool.Preallocate(prefabEnemy.name, 1, poolEnemy);
        Pool.Preallocate(prefabFusionHit.name, 1, poolFusionShield);
        Pool.Preallocate(prefabSecondary.name, 1, poolSecondary);
        Pool.Preallocate(prefabSelf.name, 1, poolSelf);
        
        // The audio pool is keyed by the integer 1, the same key DisplaySFXOn2ndHit uses.
        Pool.Preallocate(1, 1, poolAudio);
    }

    /// <summary>
    /// Returns a rotation whose up axis points along direction and whose forward axis is direction
    /// crossed with world up. For direction (1,0,0) the forward is (0,0,1), so the effect's up
    /// points along +x. A direction equal to world up keeps identity, which already points up.
    /// </summary>
    static Quaternion GetQuatFromDir(Vector3 direction)
    {
        Quaternion rotation = Quaternion.identity;

        if (direction != Vector3.up)
        {
            Vector3 axis = Vector3.Cross(direction, Vector3.up);
            rotation = Quaternion.LookRotation(axis, direction);
        }

        return rotation;
    }

    /// <summary>
    /// The variant is chosen per hit from IsMountLockingIn, not from the isMine used at pool
    /// creation. For sound, friendly fire uses the plain event; otherwise audioEventHitMe plays
    /// when IsMountLockingIn and isHittingEnemy are both true, and audioEventEnemyHitOther plays
    /// for every other hit.
    /// </summary>
    void DisplayFXOnHitEnemy(HitDispatchers _EntityView, TargetInfo hitData)
    {
        var hitEffects = hitEffectsMap[hitData.ItemDesc];

        bool bIsMine = hitData.IsMountLockingIn;
        var particleFX = bIsMine ? hitEffects.enemyImpact.prefab_E : hitEffects.enemyImpact.prefab;

        GameObject prefabEnemy = GetDestructibleOnHitPrefab(particleFX);

        DisplayFXOnHit(prefabEnemy, hitData.ScenePosition, hitData.HullPosDelta);

        if (hitData.IsFFEnabled)
            DisplaySFXOn2ndHit(hitEffects.enemyImpact.audioEvent, hitData.ScenePosition);
        else if (bIsMine && hitData.isHittingEnemy)
            DisplaySFXOn2ndHit(hitEffects.enemyImpact.audioEventHitMe, hitData.ScenePosition);
        else
            DisplaySFXOn2ndHit(hitEffects.enemyImpact.audioEventEnemyHitOther, hitData.ScenePosition);
    } 
    
    /// <summary>
    /// Self impacts have a single prefab and always attempt the self sound; an empty event name is
    /// skipped in DisplaySFXOn2ndHit.
    /// </summary>
    void DisplayFXOnHitSelf(HitDispatchers _EntityView, TargetInfo hitData)
    {
        var hitEffects = hitEffectsMap[hitData.ItemDesc];

        var prefabSelfImpact = GetSelfHitPrefab(hitEffects.selfImpact.prefab);
        
        DisplayFXOnHit(prefabSelfImpact, hitData.ScenePosition, hitData.HullPosDelta);

        //SFX Effect
        string audioEventEvent = hitEffects.selfImpact.audioEvent;

        DisplaySFXOn2ndHit(audioEventEvent, hitData.ScenePosition);
    }

    void DisplayFXOnHitEqualizer(HitDispatchers _EntityView, TargetInfo hitData)
    {
        var hitEffects = hitEffectsMap[hitData.ItemDesc];

        bool bIsMine = hitData.IsMountLockingIn;
        var prefab = bIsMine ? hitEffects.equalizerImpact.prefabMine : hitEffects.equalizerImpact.prefab;

        GameObject prefabEnemy = GetEqualizerOnHitPrefab(prefab);

        DisplayFXOnHit(prefabEnemy, hitData.ScenePosition, hitData.HullPosDelta);
    }

    void DisplayFxOnHitProtonium(HitDispatchers _EntityView, TargetInfo hitData)
    {
        var hitEffects = hitEffectsMap[hitData.ItemDesc];

        bool isMine = hitData.IsMountLockingIn;
        var particleFX = isMine ? hitEffects.protoniumImpact.prefabMine : hitEffects.protoniumImpact.prefab;
        
        GameObject prefabProtoniumImpact = GetTeamBaseOnHitPrefab(particleFX);

        DisplayFXOnHit(prefabProtoniumImpact, hitData.ScenePosition, hitData.HullPosDelta);
    }

    /// <summary>
    /// The shield sound event is read first, then the visual and the sound both play at the hit
    /// position.
    /// </summary>
    void DisplayFxOnHitShield(HitDispatchers _EntityView, TargetInfo hitData)
    {
        var hitEffects = hitEffectsMap[hitData.ItemDesc];

        bool bIsMine = hitData.IsMountLockingIn;
        var particleFx = bIsMine ? hitEffects.fusionShieldImpact.prefabMine : hitEffects.fusionShieldImpact.prefab;

        string eventStr = hitEffects.fusionShieldImpact.audioEvent;
        
        GameObject prefabFusionImpact = GetFusionShieldOnHitPrefab(particleFx);
        
        DisplayFXOnHit(prefabFusionImpact, hitData.ScenePosition, hitData.HullPosDelta);

        DisplaySFXOn2ndHit(eventStr, hitData.ScenePosition);
    }

    void DisplayFxOnHitSecondary(HitDispatchers evt, TargetInfo hitData)
    {
        var hitEffects = hitEffectsMap[hitData.ItemDesc];

        bool bIsMine = hitData.IsMountLockingIn;
        var particleFX = bIsMine ? hitEffects.secondaryImpact.prefabMine : hitEffects.secondaryImpact.prefab;
        
        GameObject prefabEnemy = GetSecondaryOnHitPrefab(particleFX);
        
        DisplayFXOnHit(prefabEnemy, hitData.ScenePosition, hitData.HullPosDelta);
    } 
    
    /// <summary>
    /// A null pooled object is skipped. The object is activated before it is moved, then oriented
    /// so its up axis follows HullPosDelta.
    /// </summary>
    void DisplayFXOnHit(GameObject vfxGo, Vector3 hitPos, Vector3 hitDirection)
    {
        if (vfxGo != null)
        {
            vfxGo.SetActive(true);
            vfxGo.transform.position = hitPos;
            vfxGo.transform.rotation = GetQuatFromDir(hitDirection);
        }
    }

    /// <summary>
    /// Skips null or empty event names. Otherwise plays the event on a pooled audio object placed
    /// at the hit, then sets its Distance parameter to the distance from the main camera. A hit at
    /// (0,0,40) with the camera at the origin gives 40, and 30 is used when there is no main
    /// camera.
    /// </summary>
    void DisplaySFXOn2ndHit(string audioEvent, Vector3 hitPos)
    {
        if (!string.IsNullOrEmpty(audioEvent))
        {
            GameObject go = Pool.Use(1, poolAudio);
            go.SetActive(true);
            go.transform.position = hitPos;
            
            Fabric.EventManager.Instance.PostEvent(audioEvent, Fabric.EventAction.PlaySound, null, go);

            Camera mainCam = Camera.main;
            float distance = 30;
            if (mainCam != null)
                distance = Vector3.Distance(hitPos, mainCam.transform.position);

            Fabric.EventManager.Instance.SetParameter(audioEvent, "Distance", distance, go);
        }
    }

    /// <summary>
    /// Each Get*OnHitPrefab stores the prefab before calling Use, so if the pool must build a new
    /// object, the matching factory sees this prefab rather than one left from an earlier hit.
    /// </summary>
    GameObject GetDestructibleOnHitPrefab(GameObject vfxPrefab)
    {
        this.prefabEnemy = vfxPrefab;

        return Pool.Use(prefabEnemy.name, poolEnemy);
    } 
    
    GameObject GetSelfHitPrefab(GameObject vfxPrefab)
    {
        this.prefabSelf = vfxPrefab;

        return Pool.Use(prefabSelf.name, poolSelf);
    }

    GameObject GetEqualizerOnHitPrefab(GameObject vfxPrefab)
    {
        this.prefabEqualizer = vfxPrefab;

        return Pool.Use(prefabEqualizer.name, poolEqualizer);
    }

    GameObject GetTeamBaseOnHitPrefab(GameObject vfxPrefab)
    {
        this.prefabProtonium = vfxPrefab;

        return Pool.Use(prefabProtonium.name, poolProtonium);
    }

    GameObject GetFusionShieldOnHitPrefab(GameObject vfxPrefab)
    {
        this.prefabFusionHit = vfxPrefab;

        return Pool.Use(prefabFusionHit.name, poolFusionShield);
    }

    GameObject GetSecondaryOnHitPrefab(GameObject vfxPrefab)
    {
        this.prefabSecondary = vfxPrefab;

        return Pool.Use(prefabSecondary.name, poolSecondary);
    }

    /// <summary>
    /// Factory methods handed to the pool; each particle factory reads its prefab field when
    /// invoked, not when the delegate was created.
    /// </summary>
    GameObject PoolAudio()
    {
        return Pool.AddRecycleOnDisableForAudio();
    }

    GameObject PoolEnemy()
    {
        return Pool.AddRecycleOnDisableForParticlesGO(prefabEnemy, true, true);
    } 
    
    GameObject PoolSelf()
    {
        return Pool.AddRecycleOnDisableForParticlesGO(prefabSelf, true, true);
    }

    GameObject PoolEqualizer()
    {
        return Pool.AddRecycleOnDisableForParticlesGO(prefabEqualizer, true, true);
    }

    GameObject PoolProtonium()
    {
        return Pool.AddRecycleOnDisableForParticlesGO(prefabProtonium, true, true);
    }

    GameObject PoolSecondary()
    {
        return Pool.AddRecycleOnDisableForParticlesGO(prefabSecondary, true, true);
    }

    GameObject PoolFusion()
    {
        return Pool.AddRecycleOnDisableForParticlesGO(prefabFusionHit, true, true);
    }
}
