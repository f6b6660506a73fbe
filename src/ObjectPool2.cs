using System;
using System.Collections.Generic;

/// <summary>
/// Pools objects by name: Use hands out a pooled object of that name, or a new one from the
/// creator when none is left.
/// </summary>
internal sealed class ObjectPool2
{
    readonly Dictionary<string, Stack<object>> _pools = new Dictionary<string, Stack<object>>();

    public void Preallocate<T>(string name, int count, Func<T> creator)
    {
        Stack<object> pool = GetPool(name);
        for (int i = 0; i < count; i++)
            pool.Push(creator());
    }

    public T Use<T>(string name, Func<T> creator)
    {
        Stack<object> pool = GetPool(name);
        return pool.Count > 0 ? (T) pool.Pop() : creator();
    }

    Stack<object> GetPool(string name)
    {
        Stack<object> pool;
        if (!_pools.TryGetValue(name, out pool))
        {
            pool = new Stack<object>();
            _pools.Add(name, pool);
        }
        return pool;
    }
}
