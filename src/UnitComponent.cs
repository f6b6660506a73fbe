/// <summary>
/// The component of a unit entity.
/// </summary>
internal interface UnitComponent
{
}
