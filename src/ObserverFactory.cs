using Svelto.Observer;

/// <summary>
/// Observable carrying int values to the observers made on it.
/// </summary>
internal sealed class ObserverFactory : Observable<int>
{
}
