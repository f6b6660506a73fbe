using System;

/// <summary>
/// Creates the machine parts asked for by type.
/// </summary>
internal sealed class MachinePartFactory
{
    public object Create(Type type)
    {
        return Activator.CreateInstance(type);
    }
}
