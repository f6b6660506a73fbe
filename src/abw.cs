/*
 * Keeps the components registered with it in a list, in registration order, next to the fem
 * registry it was built with; Reset empties the list.
 */
using System.Collections.Generic;

internal sealed class abw : IRegistrableComponent
{
    readonly fem _registry;
    readonly List<IComponentBase> _components = new List<IComponentBase>();

    public abw(fem registry)
    {
        _registry = registry;
    }

    public void Reset()
    {
        _components.Clear();
    }

    /// <summary>
    /// There is no duplicate check, so a component registered twice is listed twice.
    /// </summary>
    public void Register(IComponentBase component)
    {
        _components.Add(component);
    }

    /// <summary>
    /// List.Remove drops only the earliest match, and leaves the list unchanged if the component is
    /// absent.
    /// </summary>
    public void Unregister(IComponentBase component)
    {
        _components.Remove(component);
    }
}
