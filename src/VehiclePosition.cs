/// <summary>
/// The position component of a vehicle entity.
/// </summary>
internal interface VehiclePosition
{
}
