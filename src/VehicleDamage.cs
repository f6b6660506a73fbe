/// <summary>
/// The damage component of a vehicle entity.
/// </summary>
internal interface VehicleDamage
{
}
