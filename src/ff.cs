using System;
using Svelto.ES.Legacy;

/// <summary>
/// Registered in the legacy root as an engine and as a component, and in the Svelto root as an
/// engine. It takes no legacy components.
/// </summary>
internal sealed class ff : IEngine, IComponent, Svelto.ECS.IEngine
{
    readonly aww _feedSource;

    public ff(aww feedSource)
    {
        _feedSource = feedSource;
    }

    public Type[] AcceptedComponents()
    {
        return Type.EmptyTypes;
    }

    public void Add(IComponent obj)
    {
    }

    public void Remove(IComponent obj)
    {
    }
}
