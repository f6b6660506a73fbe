/*
 * Dispatches a stored command request to the injected ActionHandler, routing it by a flag on the
 * request. Inject must receive a CommandRequest before Execute, because the as-cast stores
 * anything else as null.
 */
using System;
using Simulation.Hardware.Weapons;
using UnityEngine;
using Object = UnityEngine.Object;
using Simulation.Factions;
using Svelto.Command.Dispatcher;
using Svelto.Command;
using Svelto.ECS;
using Svelto.IoC;

internal sealed class ToggleStateCommand : IDispatchableCommandWithDependency
{
    [Inject] internal ActionHandler Service { get; private set; }

    CommandRequest _takeOverCentreOfMassCommand;

    public IDispatchableCommand Inject(object obj)
    {
        _takeOverCentreOfMassCommand = obj as CommandRequest;
        return this;
    }
    
    public void Execute()
    {
        // TakesDamage picks the route: true sends the request's value to DispatchToHit, and false
        // sends it to DispatchToMove.
        if(_takeOverCentreOfMassCommand.TakesDamage())
        {
            Service.DispatchToHit(_takeOverCentreOfMassCommand.GetValue());
        }
        else
        {
            Service.DispatchToMove(_takeOverCentreOfMassCommand.GetValue());
        }
    }
}
