/// <summary>
/// The collider settings component of a ship or weapon entity.
/// </summary>
internal interface fis
{
}
