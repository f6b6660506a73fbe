/// <summary>
/// The state component of an actor entity.
/// </summary>
internal interface IActorStateComponent
{
}
