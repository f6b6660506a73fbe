/*
 * Builds a five-node graph with cycles and checks that a breadth-first traversal from one node
 * reports each reachable node once, in visiting order, and one tree edge per newly found node.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class GraphTraversalTests
{
    sealed class Node : IGraphNode<Node>
    {
        public readonly string name;
        public readonly List<Node> links = new List<Node>();

        public Node(string name) { this.name = name; }

        public void VisitNeighbours(Action<Node> onVisiting)
        {
            foreach (Node link in links) onVisiting(link);
        }
    }

    [Fact]
    public void VisitsEachReachableNodeOnceBreadthFirstAndReportsASpanningTree()
    {
        Node a = new Node("a"), b = new Node("b"), c = new Node("c"), d = new Node("d"), lone = new Node("lone");
        a.links.AddRange(new[] { b, c });
        b.links.AddRange(new[] { a, d });
        c.links.AddRange(new[] { d, a });
        d.links.Add(b);
        // Nothing links to lone, so a traversal that starts at a never reaches it.
        lone.links.Add(a);

        List<string> visits = new List<string>();
        List<string> edges = new List<string>();
        GraphTraversal.TraverseBreadthFirst(a, n => visits.Add(n.name), (from, to) => edges.Add(from.name + to.name));

        Assert.Equal(new[] { "a", "b", "c", "d" }, visits);
        // A link to a node already found, such as c to d after b found d, adds no edge, so four
        // nodes give three edges.
        Assert.Equal(new[] { "ab", "ac", "bd" }, edges);
    }
}
