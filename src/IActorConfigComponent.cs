/// <summary>
/// The configuration component of an actor entity.
/// </summary>
internal interface IActorConfigComponent
{
}
