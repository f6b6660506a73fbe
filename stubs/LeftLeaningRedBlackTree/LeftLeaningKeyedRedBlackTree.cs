// Stand-in for the left-leaning red-black tree collection library: a sorted set of keys, handed on to System.Collections.Generic.SortedSet. Written from the calls in src/.
using System.Collections.Generic;

/// <summary>Keys kept in their own order (IComparable); MinimumKey is the smallest.</summary>
public sealed class LeftLeaningKeyedRedBlackTree<TKey>
{
    readonly SortedSet<TKey> keys = new SortedSet<TKey>();

    public int Count
    {
        get { return keys.Count; }
    }

    public TKey MinimumKey
    {
        get { return keys.Min; }
    }

    public void Add(TKey key)
    {
        keys.Add(key);
    }

    public bool Remove(TKey key)
    {
        return keys.Remove(key);
    }
}
