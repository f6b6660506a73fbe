/*
 * An engine for both the Svelto ECS and the legacy ES frameworks, and it reports an empty list of
 * accepted component types, while its Add, Remove and teardown bodies are all empty.
 */
using System;
using Svelto.Context;
using Svelto.ECS;

internal sealed class cpz : IEngine, Svelto.ES.Legacy.IEngine, IWaitForFrameworkDestruction
{
    public Type[] AcceptedComponents()
    {
        return Type.EmptyTypes;
    }

    public void Add(Svelto.ES.Legacy.IComponent obj)
    {
    }

    public void Remove(Svelto.ES.Legacy.IComponent obj)
    {
    }

    public void OnFrameworkDestroyed()
    {
    }
}
