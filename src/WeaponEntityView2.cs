/// <summary>
/// Entity view exposing a weapon's view component and its stats component.
/// </summary>
internal sealed class WeaponEntityView2 : Svelto.ECS.EntityView
{
    public WeaponViewComponent WeaponView;
    public StatsComponent StatsView;
}
