/// <summary>
/// Fields are supplied by Svelto.ECS from implementors when the entity is built.
/// </summary>
internal sealed class StateView : Svelto.ECS.EntityView
{
    public HealthComponent Input;
    public IDamageModifiers State;
    public CubeComponent2 Owner;
}
