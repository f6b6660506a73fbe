/// <summary>
/// Typed observable for MapChangedData that adds no behaviour of its own.
/// </summary>
internal sealed class MapChangeObservable : Svelto.Observer.Observable<MapChangedData>
{
    public MapChangeObservable()
    {}
}
