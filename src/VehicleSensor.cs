/// <summary>
/// The sensor component of a vehicle entity.
/// </summary>
internal interface VehicleSensor
{
}
