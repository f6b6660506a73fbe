/*
 * Builds test machines and their movement parts as scene objects. Machine adds the holder, a
 * rigidbody and the implementors under the context. Part and Hover add a part object and register
 * it with the entity factory in the machine's group, keyed by instance ids.
 */
using System;
using System.Linq;
using System.Reflection;
using Simulation.Hardware;
using Simulation.Hardware.Movement;
using Simulation.Hardware.Movement.Hovers;
using Svelto.ECS;
using UnityEngine;

// A machine as the scene carries it (the project's holder and implementors on its root object), and
// its movement parts, built in the machine's group through the program's entity factory.
static class MachineScene
{
    public static GameObject Machine(GameObject context, bool local = true, string name = "machine")
    {
        GameObject machine = BattleScene.Add(context, name, typeof(PlayerMachineEntityDescriptorHolder), typeof(Rigidbody), typeof(MachineImplementor),
            typeof(HoverSettings), typeof(ControlVectors), typeof(MachineMovementImplementor), typeof(MachineCombatImplementor), typeof(MachineInstrumentsImplementor));
        // The hover tests pass false here to get a remote machine, which the ship hover engine
        // leaves uncalculated.
        machine.GetComponent<MachineImplementor>().localPlayer = local;
        return machine;
    }

    public static MachinePartImplementor Part<D>(BattleScene scene, GameObject machine, Vector3 position, ItemCategory category, params Type[] components)
    {
        // MachinePartImplementor is prepended so it is always present and always first, ahead of
        // the caller's components.
        GameObject part = BattleScene.Add(machine, "part", components.Prepend(typeof(MachinePartImplementor)).ToArray());
        part.transform.position = position;
        MachinePartImplementor item = Set(part.GetComponent<MachinePartImplementor>(), "_itemCategory", category);
        // Every MonoBehaviour on the part is passed as an implementor, so the part entity is built
        // from all of them.
        scene.Build<IEntityFactory>().BuildEntityInGroup<D>(part.GetInstanceID(), machine.GetInstanceID(), part.GetComponents<MonoBehaviour>());
        return item;
    }

    public static MachinePartImplementor Hover(BattleScene scene, GameObject machine, float light, float heavy)
    {
        MachinePartImplementor part = Part<HoverPartEntityDescriptor>(scene, machine, Vector3.zero, ItemCategory.Hover, typeof(HoverImplementor), typeof(VehicleMovementParameters));
        VehicleMovementParameters p = part.GetComponent<VehicleMovementParameters>();
        // Light values go to hover height, acceleration and lateral damping alike, and heavy
        // values do the same.
        p.maxHoverHeightLight = p.accelerationLight = p.lateralDampingLight = light;
        p.maxHoverHeightHeavy = p.accelerationHeavy = p.lateralDampingHeavy = heavy;
        return part;
    }

    public static T Set<T>(T o, string field, object value)
    {
        // Unlike BattleScene.Field, this searches only the object's runtime type, so a private
        // field declared in a base class is not found.
        o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        return o;
    }
}
