/// <summary>
/// The physics state component of a ship entity.
/// </summary>
internal interface PhysicsStateComponent
{
}
