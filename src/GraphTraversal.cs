/*
 * Walks a graph breadth-first from a root, calling onVisit once per reachable node and onEdge only
 * on the edge that first reaches each node.
 */
using System;
using System.Collections.Generic;

internal sealed class GraphTraversal
{
	public static void TraverseBreadthFirst<NodeType>(NodeType root, Action<NodeType> onVisit, Action<NodeType, NodeType> onEdge) where NodeType : IGraphNode<NodeType>
	{
		Queue<NodeType> pending = new Queue<NodeType>();
		Dictionary<NodeType, bool> visited = new Dictionary<NodeType, bool>();
		pending.Enqueue(root);
		// Marking the root as seen first keeps edges that lead back to it from queueing it again.
		visited.Add(root, false);
		while (pending.Count > 0)
		{
			NodeType node = pending.Dequeue();
			onVisit(node);
			node.VisitNeighbours(delegate(NodeType neighbour)
			{
				if (!visited.ContainsKey(neighbour))
				{
					visited.Add(neighbour, false);
					onEdge(node, neighbour);
					pending.Enqueue(neighbour);
				}
			});
		}
	}
}
