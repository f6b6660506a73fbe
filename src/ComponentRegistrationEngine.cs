/*
 * Passes each legacy component that is an IComponentBase to every registrable in the array: Add
 * registers it with each one, Remove unregisters it with each one, and components of any other
 * type are ignored.
 */
using System;
using Svelto.ES.Legacy;
using Svelto.Ticker.Legacy;

/// <summary>
/// Registers each component base added to the legacy root with every registrable component, and
/// unregisters it when it is removed.
/// </summary>
internal sealed class ComponentRegistrationEngine : IEngine, ITickable
{
    readonly cvp _source;
    readonly IRegistrableComponent[] _registrables;

    public ComponentRegistrationEngine(cvp source, IRegistrableComponent[] registrables)
    {
        _source = source;
        _registrables = registrables;
    }

    public Type[] AcceptedComponents()
    {
        return new Type[] { typeof(IComponentBase) };
    }

    public void Add(IComponent obj)
    {
        IComponentBase component = obj as IComponentBase;
        // A component that is not an IComponentBase, or a null one, returns here without touching
        // any registrable.
        if (component == null)
            return;

        // Registrables are called in array order; an empty array makes Add do nothing.
        for (int i = 0; i < _registrables.Length; i++)
            _registrables[i].Register(component);
    }

    public void Remove(IComponent obj)
    {
        IComponentBase component = obj as IComponentBase;
        if (component == null)
            return;

        for (int i = 0; i < _registrables.Length; i++)
            _registrables[i].Unregister(component);
    }

    public void Tick(float deltaSec)
    {
    }
}
