using Svelto.Observer;

/// <summary>
/// Dispatches the destruction of machines.
/// </summary>
internal sealed class MachineDestroyedObservable : Observable<MachineDestroyedData>
{
}
