/// <summary>
/// A change of map, as raised to the map change observers.
/// </summary>
internal struct MapChangedData
{
}
