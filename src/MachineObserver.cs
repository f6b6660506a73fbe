using Svelto.Observer;
using Svelto.Observer.IntraNamespace;

/// <summary>
/// Observer of the machines-ready event of the match.
/// </summary>
internal sealed class MachineObserver : Observer<MachinesReady>
{
	public MachineObserver(Observable<MachinesReady> observable) : base(observable)
	{
	}
}
