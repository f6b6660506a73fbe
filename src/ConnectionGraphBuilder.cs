/*
 * Collects contacts between parts as edges, creates one leaf node per part id the first time that
 * id is seen, and grows a shared PathShape's bounds to cover every node. BuildGraph drains the
 * edge queue in key order and wraps each edge in a PathEdge, which can push edges back or pull
 * them out through ReinsertEdge and RemoveEdge. When exactly one root results, it becomes the root
 * of the target's collision graph. Every AddEdge call must come before BuildGraph, which discards
 * the edge map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RC.Server;

sealed class ConnectionGraphBuilder
{
    public ConnectionGraphBuilder(ConnectionGraphConfiguration formConfiguration)
    {
        configuration = formConfiguration;
        edgeQueue = new LeftLeaningKeyedRedBlackTree<ContactPair>();
        nodes = new Dictionary<int, PartGraphLeafNode>();
        edges = new Dictionary<long, ContactPair>();
        shape = new PathShape();
    }

    /// <summary>
    /// Builds an order-independent key by putting the larger id in the high 32 bits and the smaller
    /// in the low bits, so (3, 7) and (7, 3) both give 7 &lt;&lt; 32 | 3, which lets the duplicate
    /// check below catch either order.
    /// </summary>
    long EdgeKey(int first, int second)
    {
        var idMax = first;
        var idMin = second;

        if (first < second) {
            idMax = second;
            idMin = first;
        }

        return (long) idMax << 32 | (long) ((ulong) idMin);
    }

    public void AddEdge(int firstId, PartGraphCube[] firstCubes, int secondId, PartGraphCube[] secondCubes)
    {
        var edgeId = EdgeKey(firstId, secondId);

        if (edges.ContainsKey(edgeId)) return;

        PartGraphLeafNode firstNode;

        // A part's cubes are read only when its node is first created; cubes passed later with a
        // known id are ignored.
        if (!nodes.TryGetValue(firstId, out firstNode))
        {
            firstNode = new PartGraphLeafNode(firstCubes);
            // Update dimensions
            shape.bounds.Encapsulate(firstNode.GetBounds());
            nodes[firstId] = firstNode;
        }

        PartGraphLeafNode secondNode;

        if (!nodes.TryGetValue(secondId, out secondNode))
        {
            secondNode = new PartGraphLeafNode(secondCubes);

            shape.bounds.Encapsulate(secondNode.GetBounds());
            nodes[secondId] = secondNode;
        }

        var item = new ContactPair(firstNode, secondNode, shape);
        edges[edgeId] = item;

        edgeQueue.Add(item);

        firstNode.AddContact(item);
        secondNode.AddContact(item);
    }

    void CollapseEdges(List<IRobotNode> roots)
    {
        // Once the map is dropped, any later AddEdge fails on the null dictionary.
        edges = null;

        while (edgeQueue.Count > 0)
        {
            // The PathEdge constructor may reinsert or remove queued edges through the callbacks,
            // so the loop runs until the queue is truly empty.
            var item = edgeQueue.MinimumKey;
            edgeQueue.Remove(item);
            var edge = new PathEdge(item, ReinsertEdge, RemoveEdge);

            if (edge.GetParts().Count == 0)
            {
                roots.Add(edge);
            }
        }
    }

    public IEnumerator BuildGraph(MachineCollisionSlots target)
    {
        var forms = new List<IRobotNode>();
        CollapseEdges(forms);

        // Zero roots or several roots leave the slot's root node null.
        target.collisionGraph = new WeaponSlot(forms.Count == 1 ? forms[0] : null, nodes, configuration);

        // Because this is an iterator, none of the steps above run until the caller first advances
        // it.
        yield break;
    }

    void ReinsertEdge(ContactPair edge)
    {
        edgeQueue.Add(edge);
    }

    void RemoveEdge(ContactPair edge)
    {
        if (!edgeQueue.Remove(edge)) {
            throw new Exception(StringLookup.iiz(115409524));
        }
    }

    PathShape shape;
    Dictionary<int, PartGraphLeafNode> nodes;

    Dictionary<long, ContactPair> edges;

    LeftLeaningKeyedRedBlackTree<ContactPair> edgeQueue;
    ConnectionGraphConfiguration configuration;
}
