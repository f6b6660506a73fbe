/*
 * Assembles machine bodies for play. VehicleAssembler prepares a player, empty or AI machine by
 * setting collider layers and collision trackers and attaching input; for empty and AI machines it
 * also caps cosmetic trails, lights and particle systems and adds visibility toggles. The cosmetic
 * caps come from a service request sent once dependencies are injected, and the answer is cached
 * for later setups. The file also holds a small observable type, a settings struct, an entity view
 * of machine components and a message that serializes a single boolean.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Simulation;
using Simulation.Hardware;
using Simulation.Hardware.Cosmetic.Trail;
using Simulation.Hardware.Weapons;
using Simulation.RenderingLimits;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.Factories;
using Svelto.IoC;
using Svelto.Observer;
using Svelto.ServiceLayer;
using Svelto.Ticker.Legacy;
using UnityEngine;
using Xft;

/// <summary>
/// Builds and configures machines held in a BaseSlot. The three Setup methods share their work
/// through private helpers, and the injected properties must be filled before any of them runs.
/// </summary>
internal sealed class VehicleAssembler: IInitialize
{
    [Inject] private MachinePartFactory entityFactory { get; set; }
    [Inject] private IGameObjectFactory gameObjectFactory { get; set; }
    [Inject] private IMonoBehaviourFactory monoBehaviourFactory { get; set; }
    [Inject] private IServiceRequestFactory serviceRequestFactory { get; set; }
    [Inject] private ITicker ticker { get; set; }
    [Inject] private StunObserver stunObserver { get; set; }
    [Inject] private VisibilityOptimizationSettingsProvider visibilitySettings { get; set; }

    /// <summary>
    /// Holds the cosmetic limits from the service answer. Empty and AI setups read its trail, light
    /// and particle limits, so they rely on OnSuccess having run first.
    /// </summary>
    CosmeticRenderLimits _settingsCache;
    readonly ScriptsOnVisibilitySettings _scriptsOnVisibilitySettings = new ScriptsOnVisibilitySettings();
    /// <summary>
    /// One buffer, reused by every BuildCosmeticDamageTrackers call, supplies the collider and
    /// trigger lists passed to the collision graph and to projectile collision.
    /// </summary>
    readonly ColliderBuffer2 _colliderBuffer = new ColliderBuffer2();

    /// <summary>
    /// Runs once injection is done, which is the earliest point at which serviceRequestFactory can
    /// be used to fetch the limits.
    /// </summary>
    public void OnDependenciesInjected()
    {
        GetBehaviourSettings();
    }

    void GetBehaviourSettings()
    {
        var request = serviceRequestFactory.Create<ICosmeticLimitsRequest>();
        // The answer arrives through callbacks. Success stores the limits, while failure is handed
        // to ErrorDialogueService.ShowError and leaves the cache unchanged.
        request.SetAnswer(new ServiceAnswer<CosmeticRenderLimits>(OnSuccess, ErrorDialogueService.ShowError)).Execute();
    }

    void OnSuccess(CosmeticRenderLimits settings)
    {
        _settingsCache = settings;
    }

    /// <summary>
    /// Player setup adds collision audio and a factory-built input wrapper, sets the name and tag,
    /// and uses the player layer with a mass limit of 1.5. Unlike the other setups, it neither caps
    /// cosmetics nor adds visibility toggles.
    /// </summary>
    public void SetupPlayerMachine(BaseSlot machineData)
    {
        var wrecker = machineData.body;
        var machineGameObject = wrecker.gameObject;

        machineGameObject.AddComponent<CollisionAudio>();
        machineData.machineInput = monoBehaviourFactory.Build(() => machineGameObject.AddComponent<MachineInputWrapper>());

        // The created object is cast to emg and is initialized with the machine object, ticker and
        // stun observer before any further setup.
        var toggleOnCameraEnumerableComponent = (emg)entityFactory.Create(typeof(emg));

        toggleOnCameraEnumerableComponent.Initialize(machineGameObject, ticker, stunObserver);

        machineGameObject.name = StringLookup.iiz(115446700);
        machineGameObject.tag = StringLookup.iiz(115446710);

        BuildCosmeticDamageTrackers(machineData, LegControllerMode.PlayerMachineLayer, 1.5f);

        gbd.azlp(wrecker, machineData.map, TargetType.Player, true);
    }

    public void SetupEmptyMachine(BaseSlot machineData)
    {
        var wrecker = machineData.body;

        // Cosmetics are capped before the trackers are built, so objects destroyed here are not
        // picked up when layers and colliders are set.
        LimitCosmeticRenderers(machineData, _settingsCache.trailLimit, _settingsCache.lightLimit, _settingsCache.particleSystemLimit);

        BuildCosmeticDamageTrackers(machineData, LegControllerMode.EmptyMachineLayer, 4f);

        gbd.azlp(wrecker, machineData.map, TargetType.Player, true);

        machineData.machineInput = new WeaponModifierData();

        // Adds both visibility toggles and initialises them with hasAI set to false;
        // SetupAiMachine passes true instead.
        ToggleOptimizationsOnMachinePreview(machineData.body, false);
    }

    public void SetupAiMachine(BaseSlot machineData)
    {
        var rigidbody = machineData.body;

        LimitCosmeticRenderers(machineData, _settingsCache.trailLimit, _settingsCache.lightLimit, _settingsCache.particleSystemLimit);

        BuildCosmeticDamageTrackers(machineData, LegControllerMode.AIMachineLayer, 4f);

        gbd.azlp(rigidbody, machineData.map, TargetType.Player, true);

        machineData.machineInput = new AIInputWrapper();

        ToggleOptimizationsOnMachinePreview(machineData.body, true);
    }

    public static void AttachDebugComponents(BaseSlot machineTemplate)
    {
        var gameObject = machineTemplate.body.gameObject;
        gameObject.AddComponent<DebugRigidbody>();
        gameObject.AddComponent<InactiveTerrainDetector>();
        var collisionExtentsDisplay = gameObject.AddComponent<CollisionExtentsDisplay>();
        collisionExtentsDisplay.map = machineTemplate.map;
    }

    /// <summary>
    /// Removes the three component types that AttachDebugComponents adds. Destroy defers the actual
    /// removal until the end of the frame.
    /// </summary>
    public static void DetachDebugComponents(BaseSlot machineData)
    {
        var gameObject = machineData.body.gameObject;
        UnityEngine.Object.Destroy(gameObject.GetComponent<DebugRigidbody>());
        UnityEngine.Object.Destroy(gameObject.GetComponent<InactiveTerrainDetector>());
        UnityEngine.Object.Destroy(gameObject.GetComponent<CollisionExtentsDisplay>());
    }

    /// <summary>
    /// Sets layers first, then gives the collision graph the layer, massLimit and the buffered
    /// colliders and triggers, and finally configures projectile collision with that graph. The
    /// projectile side takes its mass limit from cosmeticDamageSettings rather than from the
    /// massLimit argument.
    /// </summary>
    void BuildCosmeticDamageTrackers(BaseSlot machineData, int layer, float massLimit)
    {
        var machineTransform = machineData.body.transform;

        SetRenderersLayerRecursively(machineData.rendererTransforms, layer);
        machineData.collisionSlots.collisionGraph.SetLayer(layer, massLimit);
        machineData.collisionSlots.collisionGraph.SetColliders(machineTransform, _colliderBuffer.GetColliders(), _colliderBuffer.GetTriggers());
        machineData.collisionSlots.projectileCollision.SetLayer(layer);
        machineData.collisionSlots.projectileCollision.Configure(machineTransform, machineData.collisionSlots.collisionGraph, machineData.cosmeticDamageSettings.massLimit, _colliderBuffer.GetColliders());
    }

    /// <summary>
    /// GetComponentsInChildren without includeInactive covers only each bundle transform and its
    /// active descendants, so colliders on inactive objects keep their layer.
    /// </summary>
    static void SetRenderersLayerRecursively(IList<Transform> renderersBundle, int layer)
    {
        for (int i = 0; i < renderersBundle.Count; i++)
        {
            var rendererTransform = renderersBundle[i];
            var cols = rendererTransform.GetComponentsInChildren<Collider>();

            for (int j = 0; j < cols.Length; j++)
            {
                var den = cols[j];
                // Colliders already on layer PreservedColliderLayer keep their layer. Every other collider under the
                // bundle is moved to the tracker layer.
                if (den.gameObject.layer == LegControllerMode.PreservedColliderLayer)
                    continue;

                den.gameObject.layer = layer;
            }
        }
    }

    /// <summary>
    /// The context carries the target so both factory callbacks add their toggle to the same game
    /// object. The toggles must exist before InitialiseVisibility runs, because it finds them with
    /// GetComponent.
    /// </summary>
    void ToggleOptimizationsOnMachinePreview(Component component, bool hasAI)
    {
        var context = new VisibilityToggleContext();
        context.target = component;
        monoBehaviourFactory.Build<ToggleOptimizationsOnVisibility>(context.CreateOptimizationToggle);
        monoBehaviourFactory.Build<ToggleScriptsOnVisibility>(context.CreateScriptsToggle);

        InitialiseVisibility(context.target, hasAI);
    }

    /// <summary>
    /// Both toggles receive hasAI. The optimisation toggle takes the provider's settings, while the
    /// script toggle takes this assembler's own ScriptsOnVisibilitySettings instance, which is
    /// shared by every machine it sets up.
    /// </summary>
    public void InitialiseVisibility(Component component, bool hasAI)
    {
        var machineGameObject = component.gameObject;
        var optimizations = machineGameObject.GetComponent<ToggleOptimizationsOnVisibility>();
        optimizations.InitialiseOptimizationsOnVisibilitySettings(visibilitySettings.OptimizationSettings, hasAI);

        var heavyOptimisations = machineGameObject.GetComponent<ToggleScriptsOnVisibility>();
        heavyOptimisations.InitialiseScriptsOnVisibilitySettings(_scriptsOnVisibilitySettings, hasAI);
    }

    /// <summary>
    /// Counts cosmetic cubes per category from the last block to the first and removes those beyond
    /// the limit. Trails and vapour trails share one count, and a cube is counted only in the first
    /// category found among trail, light and vapour trail. For example, with trailLimit 2 and trail
    /// cubes at block indices 1, 4 and 7, indices 7 and 4 reach counts 1 and 2, and index 1 reaches
    /// 3 and is removed.
    /// </summary>
    static void LimitCosmeticRenderers(BaseSlot machineData, uint trailLimit, uint lightLimit, uint particleLimit)
    {
        var map = machineData.map;
        FasterList<BlockData> blocks = map.GetAllBlocks();

        uint lightCount = 0;
        uint trailCount = 0;
        uint particleCount = 0;

        for (int i = blocks.Count - 1; i >= 0; i--)
        {
            var block = blocks[i];
            if (block.GetPersistentCubeData().itemType != ItemType.Cosmetic)
                continue;

            var cube = map.GetCubeObjectAt(block.gridCell);

            Component limited = cube.GetComponentInChildren<XWeaponTrail>();
            if (limited != null)
            {
                trailCount++;
                if (trailCount > trailLimit)
                    RemoveCosmeticRenderer(machineData, limited);
            }
            else
            {
                limited = cube.GetComponentInChildren<LightSwitcher>();
                if (limited != null)
                {
                    lightCount++;
                    if (lightCount > lightLimit)
                        RemoveCosmeticRenderer(machineData, limited);
                }
                else
                {
                    limited = cube.GetComponentInChildren<VaporTrailRendererSimRef>();
                    if (limited != null)
                    {
                        trailCount++;
                        if (trailCount > trailLimit)
                            RemoveCosmeticRenderer(machineData, limited);
                    }
                }
            }

            // The particle count rises once per cube that has any particle system, not once per
            // system. Cubes past the limit have every system stopped and playOnAwake cleared, but
            // they stay in the scene.
            var particles = cube.GetComponentsInChildren<ParticleSystem>();
            if (particles.Length > 0)
            {
                particleCount++;
                if (particleCount > particleLimit)
                {
                    for (int j = 0; j < particles.Length; j++)
                    {
                        particles[j].Stop();
                        var main = particles[j].main;
                        main.playOnAwake = false;
                    }
                }
            }

            // Once particleCount passes the limit it never drops, so this marks every later
            // cosmetic cube that has fwv, including cubes with no particles.
            if (particleCount > particleLimit)
            {
                var limitMarker = cube.GetComponent<fwv>();
                if (limitMarker != null)
                    limitMarker.isAboveCosmeticRenderLimit = true;
            }
        }
    }

    static void RemoveCosmeticRenderer(BaseSlot machineData, Component component)
    {
        // Includes inactive renderers, so hidden children are also dropped from renderers before the
        // object is destroyed. DestroyImmediate removes the object at once rather than at the end
        // of the frame, so later lookups in this same pass already find it gone.
        var renderers = component.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
            machineData.renderers.Remove(renderers[i]);

        UnityEngine.Object.DestroyImmediate(component.gameObject);
    }

    /// <summary>
    /// Holds the target for the two factory callbacks; each call adds a new toggle component to the
    /// target's game object.
    /// </summary>
    private sealed class VisibilityToggleContext
    {
        internal Component target;

        internal ToggleOptimizationsOnVisibility CreateOptimizationToggle()
        {
            return target.gameObject.AddComponent<ToggleOptimizationsOnVisibility>();
        }

        internal ToggleScriptsOnVisibility CreateScriptsToggle()
        {
            return target.gameObject.AddComponent<ToggleScriptsOnVisibility>();
        }
    }

    private sealed class CollisionObjectHolder
    {
        internal GameObject rootObject;
    }
}

internal sealed class EventObservable: Observable<EventObservableValue> { }

struct ModeSettings
{
    public bool isActive;
    public int level;
    public float scale;

    public void Assign(bool enabled, int maximum, float massMaximum)
    {
        isActive = enabled;
        level = maximum;
        scale = massMaximum;
    }
}

internal sealed class MachineEntityView: EntityView
{
    public IUpdatedDispatcherHolder Machine;
    public IMachineOwnerComponent MachineOwner;
    public IOwnerTeamComponent TeamOwner;
    public gem Resource;
    public IShieldAndHealthState Effects;
}

/// <summary>
/// Carries one boolean. Serialize and Deserialize must agree on its single-byte layout.
/// </summary>
internal sealed class BoolDataMessage: SerializableBase
{
    public bool flag;

    public BoolDataMessage(byte[] bytes) : base(bytes) { }

    public BoolDataMessage(bool flag)
    {
        this.flag = flag;
    }

    public override byte[] Serialize()
    {
        // BinaryWriter writes the boolean as one byte, 1 for true and 0 for false, and ToArray
        // copies it out before the writer is disposed.
        var mStream = new MemoryStream();
        using (var writer = new BinaryWriter(mStream))
        {
            writer.Write(flag);

            return mStream.ToArray();
        }
    }

    public override void Deserialize(byte[] msg)
    {
        // ReadBoolean reads the first byte and treats any nonzero value as true. Extra bytes are
        // ignored, and an empty array throws EndOfStreamException.
        MemoryStream mStream = new MemoryStream(msg);
        using (var reader = new BinaryReader(mStream))
        {
            flag = reader.ReadBoolean();
        }
    }
}
