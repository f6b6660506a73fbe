using Svelto.Observer.IntraNamespace;

/// <summary>
/// Hears the destruction of machines.
/// </summary>
internal sealed class MachineDestroyedObserver : Observer<MachineDestroyedData>
{
    public MachineDestroyedObserver(MachineDestroyedObservable observable) : base(observable)
    {
    }
}
