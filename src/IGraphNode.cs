/*
 * A generic graph node that hands its neighbours to a callback.
 */
using System;

public interface IGraphNode<T>
{
    void VisitNeighbours(Action<T> onVisiting);
}
