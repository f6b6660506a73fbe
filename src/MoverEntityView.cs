/// <summary>
/// Entity view grouping identifier, readiness and CubeComponent2 owner components.
/// </summary>
internal sealed class MoverEntityView : Svelto.ECS.EntityView
{
    public IIdentifierProvider Transform;
    public IReadiness Velocity;
    public CubeComponent2 Owner;
}
