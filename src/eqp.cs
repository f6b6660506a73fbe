/*
 * A legacy ES engine that holds a game mode service, and it reports no accepted component types,
 * while its Add and Remove bodies are empty.
 */
using System;
using Svelto.ES.Legacy;

internal sealed class eqp : IEngine
{
    readonly IGameModeService _gameModeService;

    public eqp(IGameModeService gameModeService)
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
