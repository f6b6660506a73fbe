using Svelto.Observer;

/// <summary>
/// Dispatches the stun state of machines to the StunObservers built on it.
/// </summary>
internal sealed class MachineStunObservable : Observable<MachineStunnedData>
{
}
