/*
 * Exposes a dispatcher for confirmed activations, typed on this interface with an int payload.
 */
using Svelto.ECS.Legacy;

interface IActivationEvents
{
    Dispatcher<IActivationEvents, int> activationConfirmed
    {
        get;
    }
}
