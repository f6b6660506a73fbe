using Svelto.ECS;

/// <summary>
/// A powered structure and its team.
/// </summary>
internal sealed class PoweredShipView : EntityView
{
    public IOwnerTeamIdComponent teamComponent;
    public ShieldPowerState powerComponent;
}
