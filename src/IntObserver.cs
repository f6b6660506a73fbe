using Svelto.Observer.IntraNamespace;

/// <summary>
/// Observer of the int values dispatched on an ObserverFactory.
/// </summary>
internal sealed class IntObserver : Observer<int>
{
	public IntObserver(ObserverFactory observable) : base(observable)
	{
	}
}
