using System;
using UnityEngine;

/// <summary>
/// A contact between two nodes of a part graph. Its priority is the mass the two nodes would have
/// merged, so the lightest pairs are collapsed first; contacts of equal priority keep the order
/// they were made in.
/// </summary>
internal sealed class ContactPair : IComparable<ContactPair>
{
    static int nextOrder;

    readonly int order;
    readonly PathShape body;
    IRobotNode colliderA;
    IRobotNode colliderB;
    Bounds combinedBounds;
    double priority;

    public ContactPair(IRobotNode first, IRobotNode second, PathShape shape)
    {
        order = nextOrder++;
        body = shape;
        Configure(first, second);
    }

    /// <summary>
    /// Joins the contact to two new ends and works its bounds and priority out again.
    /// </summary>
    public void Configure(IRobotNode first, IRobotNode second)
    {
        colliderA = first;
        colliderB = second;
        combinedBounds = first.GetBounds();
        combinedBounds.Encapsulate(second.GetBounds());
        priority = first.GetMass() + second.GetMass();
    }

    public IRobotNode GetColliderA()
    {
        return colliderA;
    }

    public IRobotNode GetColliderB()
    {
        return colliderB;
    }

    public PathShape GetBody()
    {
        return body;
    }

    public Bounds GetCombinedBounds()
    {
        return combinedBounds;
    }

    public double GetPriority()
    {
        return priority;
    }

    public int GetOrder()
    {
        return order;
    }

    public float GetVolume()
    {
        Vector3 size = combinedBounds.size;
        return size.x * size.y * size.z;
    }

    public double GetExtentSquared()
    {
        return combinedBounds.extents.sqrMagnitude;
    }

    public int CompareTo(ContactPair other)
    {
        int byPriority = priority.CompareTo(other.priority);
        return byPriority != 0 ? byPriority : order.CompareTo(other.order);
    }
}
