using Svelto.Observer.IntraNamespace;

/// <summary>
/// Hears the destruction of machines.
/// </summary>
internal sealed class MachineDestroyedObserver : Observer<MachineDestroyedData>
{
    public MachineDestroyedObserver(sr observable) : base(observable)
    {
    }
}
