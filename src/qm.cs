/// <summary>
/// The motor component of a ship or weapon entity.
/// </summary>
internal interface qm
{
}
