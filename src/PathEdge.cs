/*
 * Merges the two nodes joined by one contact into a new node. The constructor stores collider A as
 * root and collider B as parent and sets cost to the sum of theirs. It points both children at the
 * new node through SetState and moves every other contact of both children onto it. It then drops
 * contacts that duplicate a link, reports each remaining contact through onAdded and calls
 * ResetNode on both children. Each contact taken from a child goes through onDetached before it is
 * rewired, so the caller sees it with its old endpoints. IsLeaf and IsReady always return false
 * for this type.
 */
using System;
using System.Collections.Generic;

internal sealed class PathEdge : IRobotNode {
    private System.Collections.Generic.List<ContactPair> parts;
    private double mass;
    private bool enabled;
    private IRobotNode root;
    private float weight;
    private PathEdge state;
    private IRobotNode parent;
    private UnityEngine.Bounds bounds;
    internal float width;
    internal double extentSquared;
    internal PathShape shape;
    internal int pointCount;
    public PathEdge(ContactPair contact, System.Action<ContactPair> onAdded, System.Action<ContactPair> onDetached) {
        SetVisited(true);
        SetParts(new System.Collections.Generic.List<ContactPair>());
        shape = contact.GetBody();
        bounds = contact.GetCombinedBounds();
        SetLength(contact.GetPriority());
        IRobotNode first = contact.GetColliderA();
        IRobotNode second = contact.GetColliderB();
        SetRoot(first);
        SetParent(second);
        // Example: children costing 2.5 and 1.5 give this node a cost of 4.
        SetWeight(first.GetCost() + second.GetCost());
        width = contact.GetVolume();
        extentSquared = contact.GetExtentSquared();
        first.SetState(this);
        second.SetState(this);
        // Adoption must come before duplicate removal, because duplicates only appear once both
        // children's lists have been merged. It must also come before ResetNode, which discards a
        // child's list.
        AdoptContacts(contact, onDetached, first);
        AdoptContacts(contact, onDetached, second);
        RemoveDuplicateContacts();
        foreach (ContactPair part in GetParts()) {
            onAdded.Invoke(part);
        }
        // On a child that is itself a PathEdge, ResetNode sets its parts list to null, so that
        // child can no longer be enumerated for contacts.
        first.ResetNode();
        second.ResetNode();
    }
    public UnityEngine.Bounds GetBounds() {
        return bounds;
    }
    public System.Collections.Generic.List<ContactPair> GetParts() {
        return parts;
    }
    private void SetParts(System.Collections.Generic.List<ContactPair> value) {
        parts = value;
    }
    public double GetMass() {
        return mass;
    }
    internal void SetLength(double value) {
        mass = value;
    }
    public void SetVisited(bool value) {
        enabled = value;
    }
    public bool IsVisited() {
        return enabled;
    }
    public bool IsLeaf() {
        return false;
    }
    public bool IsReady() {
        return false;
    }
    public IRobotNode GetRoot() {
        return root;
    }
    private void SetRoot(IRobotNode value) {
        root = value;
    }
    public float GetCost() {
        return weight;
    }
    internal void SetWeight(float value) {
        weight = value;
    }
    public PathEdge GetState() {
        return state;
    }
    public void SetState(PathEdge value) {
        state = value;
    }
    public IRobotNode GetParent() {
        return parent;
    }
    private void SetParent(IRobotNode value) {
        parent = value;
    }
    public void ResetNode() {
        SetParts(null);
    }
    /// <summary>
    /// Compares every pair of contacts in the merged list, skipping pairs with equal GetOrder. When
    /// two contacts join the same two colliders by reference, in either orientation, the later one
    /// is dropped. It must also be removed from its collider B's parts list, and the method throws
    /// if it is not found there.
    /// </summary>
    private void RemoveDuplicateContacts() {
        for (int i = 0; i < GetParts().Count; i++) {
            ContactPair current = GetParts()[i];
            for (int j = i + 1; j < GetParts().Count; j++) {
                ContactPair other = GetParts()[j];
                if (current.GetOrder() != other.GetOrder()) {
                    if ((object)other.GetColliderA() == (object)current.GetColliderA() && (object)other.GetColliderB() == (object)current.GetColliderB() || (object)other.GetColliderA() == (object)current.GetColliderB() && (object)other.GetColliderB() == (object)current.GetColliderA()) {
                        // The post-decrement keeps j pointing at the same slot after the loop's
                        // j++, so the element that shifted into it is not skipped.
                        CollectionUtility.RemoveAt<ContactPair>(GetParts(), j--);
                        if (!other.GetColliderB().GetParts().Remove(other)) {
                            throw new System.Exception(StringLookup.Get(115416234));
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Moves every contact of node except the one being merged onto this node. The endpoint that
    /// was node, matched by reference, is replaced with this node, and the other endpoint is kept.
    /// onDetached fires before Configure, so the callback sees the contact's old endpoints.
    /// </summary>
    private void AdoptContacts(ContactPair contact, System.Action<ContactPair> onDetached, IRobotNode node) {
        System.Collections.Generic.List<ContactPair> nodeParts = node.GetParts();
        for (int i = 0; i < nodeParts.Count; i++) {
            ContactPair part = nodeParts[i];
            if ((object)part != (object)contact) {
                onDetached.Invoke(part);
                if ((object)part.GetColliderA() == (object)node) {
                    part.Configure(this, part.GetColliderB());
                } else {
                    part.Configure(this, part.GetColliderA());
                }
                GetParts().Add(part);
            }
        }
    }
}
