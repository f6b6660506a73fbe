using Svelto.Observer;

/// <summary>
/// Dispatches the stun state of machines to the StunObservers built on it.
/// </summary>
internal sealed class fsr : Observable<MachineStunnedData>
{
}
