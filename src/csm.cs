using Svelto.Observer;
using Svelto.Observer.InterNamespace;

/// <summary>
/// Observer of the health changes the client shows on the battle arena widget.
/// </summary>
internal sealed class csm : Observer<vu, vu>
{
	public csm(Observable<vu> observable) : base(observable)
	{
	}

	protected override vu TypeMap(ref vu dispatchNotification)
	{
		return dispatchNotification;
	}
}
