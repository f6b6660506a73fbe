using Svelto.Observer;

/// <summary>
/// Dispatches string values to its StringObservers.
/// </summary>
internal class StringSubject : Observable<string>
{
}
