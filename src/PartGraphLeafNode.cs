using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Leaf node of a part graph: the cubes of one part, the bounds that take them in, their summed
/// mass and the contacts the part has with other parts.
/// </summary>
internal sealed class PartGraphLeafNode : IRobotNode
{
    List<ContactPair> parts = new List<ContactPair>();
    readonly Bounds bounds;
    readonly double mass;
    bool visited;
    PathEdge state;

    public PartGraphLeafNode(PartGraphCube[] cubes)
    {
        for (int i = 0; i < cubes.Length; i++)
        {
            if (i == 0)
                bounds = cubes[i].bounds;
            else
                bounds.Encapsulate(cubes[i].bounds);

            mass += cubes[i].mass;
        }
    }

    public void AddContact(ContactPair contact)
    {
        parts.Add(contact);
    }

    public Bounds GetBounds()
    {
        return bounds;
    }

    public List<ContactPair> GetParts()
    {
        return parts;
    }

    public double GetMass()
    {
        return mass;
    }

    public bool IsVisited()
    {
        return visited;
    }

    public void SetVisited(bool value)
    {
        visited = value;
    }

    public bool IsLeaf()
    {
        return true;
    }

    public bool IsReady()
    {
        return false;
    }

    public IRobotNode GetRoot()
    {
        return null;
    }

    public float GetCost()
    {
        return (float)mass;
    }

    public PathEdge GetState()
    {
        return state;
    }

    public void SetState(PathEdge value)
    {
        state = value;
    }

    public IRobotNode GetParent()
    {
        return null;
    }

    public void ResetNode()
    {
        parts = null;
    }
}
