/*
 * Observes the MachineStunnedData that a MachineStunObservable dispatches.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class StunObserver : Observer<MachineStunnedData>
{
    public StunObserver(MachineStunObservable observable) : base(observable)
    {
    }
}
