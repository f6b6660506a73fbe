using System;
using System.Collections.Generic;

/// <summary>
/// Pools objects by pool name or pool number: Use hands out a pooled object, or a new one from the
/// creator when the pool is empty; Recycle puts an object back.
/// </summary>
public class ObjectPool<T>
{
    readonly Dictionary<string, Stack<T>> _namedPools = new Dictionary<string, Stack<T>>();
    readonly Dictionary<int, Stack<T>> _numberedPools = new Dictionary<int, Stack<T>>();

    public void Preallocate(string poolName, int count, Func<T> creator)
    {
        Stack<T> pool = GetPool(_namedPools, poolName);
        for (int i = 0; i < count; i++)
            pool.Push(creator());
    }

    public void Preallocate(int pool, int count, Func<T> creator)
    {
        Stack<T> stack = GetPool(_numberedPools, pool);
        for (int i = 0; i < count; i++)
            stack.Push(creator());
    }

    public T Use(string poolName, Func<T> creator)
    {
        Stack<T> pool = GetPool(_namedPools, poolName);
        return pool.Count > 0 ? pool.Pop() : creator();
    }

    public T Use(int pool, Func<T> creator)
    {
        Stack<T> stack = GetPool(_numberedPools, pool);
        return stack.Count > 0 ? stack.Pop() : creator();
    }

    public virtual void Recycle(T go, int pool)
    {
        GetPool(_numberedPools, pool).Push(go);
    }

    public virtual void Recycle(T go, string poolName)
    {
        GetPool(_namedPools, poolName).Push(go);
    }

    static Stack<T> GetPool<K>(Dictionary<K, Stack<T>> pools, K key)
    {
        Stack<T> pool;
        if (!pools.TryGetValue(key, out pool))
        {
            pool = new Stack<T>();
            pools.Add(key, pool);
        }
        return pool;
    }
}
