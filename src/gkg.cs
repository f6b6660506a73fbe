/*
 * Keeps a list of registered components, where Register appends, Unregister removes the first
 * equal entry and Reset clears everything, and a repeated registration stays as a separate entry.
 */
using System.Collections.Generic;

internal sealed class gkg : IRegistrableComponent
{
    readonly List<IComponentBase> _components = new List<IComponentBase>();

    public void Reset()
    {
        _components.Clear();
    }

    public void Register(IComponentBase component)
    {
        _components.Add(component);
    }

    public void Unregister(IComponentBase component)
    {
        _components.Remove(component);
    }
}
