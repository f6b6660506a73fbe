using System;
using Svelto.ES.Legacy;

internal sealed class eqp : IEngine
{
    readonly gfs _gameModeService;

    public eqp(gfs gameModeService)
    {
        _gameModeService = gameModeService;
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
