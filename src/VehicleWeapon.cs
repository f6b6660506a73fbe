/// <summary>
/// The weapon component of a vehicle entity.
/// </summary>
internal interface VehicleWeapon
{
}
