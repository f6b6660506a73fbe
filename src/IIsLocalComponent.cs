/// <summary>
/// The settings component of a ship, weapon or screen entity: whether the entity is local.
/// </summary>
internal interface IIsLocalComponent
{
	bool isLocal { get; }
}
