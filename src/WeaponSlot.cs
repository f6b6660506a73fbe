using System.Collections.Generic;
using Svelto.DataStructures;
using UnityEngine;

/// <summary>
/// A machine's collision graph: the root left by collapsing its part graph, its part nodes, and
/// the colliders it was given, all kept on one layer.
/// </summary>
internal sealed class WeaponSlot
{
    readonly IRobotNode root;
    readonly Dictionary<int, PartGraphLeafNode> nodes;
    readonly ConnectionGraphConfiguration configuration;
    readonly FasterList<ColliderGroup> colliderGroups = new FasterList<ColliderGroup>();
    int layer;

    public WeaponSlot(IRobotNode root, Dictionary<int, PartGraphLeafNode> nodes, ConnectionGraphConfiguration configuration)
    {
        this.root = root;
        this.nodes = nodes;
        this.configuration = configuration;
    }

    /// <summary>
    /// Takes the machine's colliders into the graph; colliders and triggers move to its layer.
    /// </summary>
    public void SetColliders(Transform machineTransform, FasterList<Collider> colliders, FasterList<Collider> triggers)
    {
        colliderGroups.Clear();

        for (int i = 0; i < colliders.Count; i++)
        {
            colliders[i].gameObject.layer = layer;
            colliderGroups.Add(new ColliderGroup(colliders[i]));
        }

        for (int i = 0; i < triggers.Count; i++)
            triggers[i].gameObject.layer = layer;
    }

    public void SetLayer(int layer, float duration)
    {
        this.layer = layer;

        for (int i = 0; i < colliderGroups.Count; i++)
            colliderGroups[i].collider.gameObject.layer = layer;
    }

    public FasterList<ColliderGroup> GetColliderGroups()
    {
        return colliderGroups;
    }
}
