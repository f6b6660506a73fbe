/*
 * Holds everything one spawned machine or structure is made of. Most properties are aliases over a
 * few backing fields, so a write through any alias changes what every other alias of that field
 * returns. Callers that use different names therefore share one value.
 */
using System.Collections.Generic;
using Svelto.DataStructures;
using UnityEngine;

/// <summary>
/// Everything that makes up one spawned machine or structure: its id, root object, rigidbody,
/// machine map, components, input, renderers and the parts its weapons are built from. Several
/// callers name the same part differently; each such name reads and writes the same part.
/// </summary>
internal sealed class BaseSlot
{
    /// <summary>
    /// Backs entityId, machineId and ownerMachineId. Setting machineId to 5 makes entityId and
    /// ownerMachineId read 5 as well, so these can never hold different ids.
    /// </summary>
    public int id;
    /// <summary>
    /// Backs rootObject and machineObject.
    /// </summary>
    public GameObject root;
    /// <summary>
    /// Backs body and rb.
    /// </summary>
    public Rigidbody rigidbody;
    /// <summary>
    /// Backs map, machineConfig and blockMap, so replacing the map through any one of them replaces
    /// it for all three.
    /// </summary>
    public MachineMap machineMap;
    /// <summary>
    /// Backs machineComponents, targets, targetData and weaponHolder. All four names return this
    /// same instance.
    /// </summary>
    public MachineCollisionSlots collisionSlots;

    /// <summary>
    /// The machine's input, or the weapon settings that stand in for it.
    /// </summary>
    public object machineInput;

    /// <summary>
    /// Backs rendererList. The list is stored by reference, so changes made through either name are
    /// visible through both.
    /// </summary>
    public FasterList<Renderer> renderers;
    public CosmeticDamageSettings cosmeticDamageSettings;
    public IList<Transform> rendererTransforms;
    public TeamBaseLayout layout;
    public GameObject experienceObject;
    public List<Component> componentList;
    public PrefabHandle physicsProxy;
    /// <summary>
    /// Backs motionState.
    /// </summary>
    public MotionState motion;
    /// <summary>
    /// Backs weaponOrderSimulation.
    /// </summary>
    public Services.Simulation.WeaponOrderSimulation orderSimulation;
    /// <summary>
    /// Backs spawnTransform.
    /// </summary>
    public Transform pivot;
    public object primaryImplementor;
    public object secondaryImplementor;

    public int entityId
    {
        get { return id; }
        set { id = value; }
    }

    public int machineId
    {
        get { return id; }
        set { id = value; }
    }

    public int ownerMachineId
    {
        get { return id; }
        set { id = value; }
    }

    public GameObject rootObject
    {
        get { return root; }
        set { root = value; }
    }

    public GameObject machineObject
    {
        get { return root; }
        set { root = value; }
    }

    public Rigidbody body
    {
        get { return rigidbody; }
        set { rigidbody = value; }
    }

    public Rigidbody rb
    {
        get { return rigidbody; }
        set { rigidbody = value; }
    }

    public MachineMap map
    {
        get { return machineMap; }
        set { machineMap = value; }
    }

    public MachineMap machineConfig
    {
        get { return machineMap; }
        set { machineMap = value; }
    }

    public MachineMap blockMap
    {
        get { return machineMap; }
        set { machineMap = value; }
    }

    public MachineCollisionSlots machineComponents
    {
        get { return collisionSlots; }
        set { collisionSlots = value; }
    }

    public MachineCollisionSlots targets
    {
        get { return collisionSlots; }
        set { collisionSlots = value; }
    }

    public MachineCollisionSlots targetData
    {
        get { return collisionSlots; }
        set { collisionSlots = value; }
    }

    public MachineCollisionSlots weaponHolder
    {
        get { return collisionSlots; }
        set { collisionSlots = value; }
    }

    public object input
    {
        get { return machineInput; }
        set { machineInput = value; }
    }

    public object inputWrapper
    {
        get { return machineInput; }
        set { machineInput = value; }
    }

    public object weaponSettings
    {
        get { return machineInput; }
        set { machineInput = value; }
    }

    public FasterList<Renderer> rendererList
    {
        get { return renderers; }
        set { renderers = value; }
    }

    public MotionState motionState
    {
        get { return motion; }
        set { motion = value; }
    }

    public Services.Simulation.WeaponOrderSimulation weaponOrderSimulation
    {
        get { return orderSimulation; }
        set { orderSimulation = value; }
    }

    public Transform spawnTransform
    {
        get { return pivot; }
        set { pivot = value; }
    }
}
