using System.Collections;

using Simulation.Hardware.Weapons;

using UnityEngine;

/// <summary>
/// Readies a structure (team base or equalizer) in its slot: the root and every child go on the
/// given layer, and the slot gets a machine map if it has none yet.
/// </summary>
internal sealed class StructureSpawner
{
    public IEnumerator Spawn(BaseSlot slot, TargetType targetType, int layer)
    {
        SetLayer(slot.root.transform, layer);
        if (slot.machineMap == null)
            slot.machineMap = new MachineMap();
        yield return null;
    }

    static void SetLayer(Transform transform, int layer)
    {
        transform.gameObject.layer = layer;
        for (int i = 0; i < transform.childCount; i++)
            SetLayer(transform.GetChild(i), layer);
    }
}
