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
    public int id;
    public GameObject root;
    public Rigidbody rigidbody;
    public MachineMap machineMap;
    public MachineCollisionSlots atcs;

    /// <summary>
    /// The machine's input, or the weapon settings that stand in for it.
    /// </summary>
    public object atcq;

    public FasterList<Renderer> atcm;
    public CosmeticDamageSettings atcl;
    public IList<Transform> atco;
    public TeamBaseLayout layout;
    public GameObject experienceObject;
    public List<Component> componentList;
    public PrefabHandle physicsProxy;
    public MotionState motion;
    public Services.Simulation.WeaponOrderSimulation orderSimulation;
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

    public GameObject atcp
    {
        get { return root; }
        set { root = value; }
    }

    public GameObject machineObject
    {
        get { return root; }
        set { root = value; }
    }

    public Rigidbody atcu
    {
        get { return rigidbody; }
        set { rigidbody = value; }
    }

    public Rigidbody rb
    {
        get { return rigidbody; }
        set { rigidbody = value; }
    }

    public MachineMap atcr
    {
        get { return machineMap; }
        set { machineMap = value; }
    }

    public MachineMap machineConfig
    {
        get { return machineMap; }
        set { machineMap = value; }
    }

    public MachineMap atcv
    {
        get { return machineMap; }
        set { machineMap = value; }
    }

    public MachineCollisionSlots machineComponents
    {
        get { return atcs; }
        set { atcs = value; }
    }

    public MachineCollisionSlots targets
    {
        get { return atcs; }
        set { atcs = value; }
    }

    public MachineCollisionSlots targetData
    {
        get { return atcs; }
        set { atcs = value; }
    }

    public MachineCollisionSlots weaponHolder
    {
        get { return atcs; }
        set { atcs = value; }
    }

    public object input
    {
        get { return atcq; }
        set { atcq = value; }
    }

    public object inputWrapper
    {
        get { return atcq; }
        set { atcq = value; }
    }

    public object weaponSettings
    {
        get { return atcq; }
        set { atcq = value; }
    }

    public FasterList<Renderer> rendererList
    {
        get { return atcm; }
        set { atcm = value; }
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
