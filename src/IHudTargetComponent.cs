using Svelto.ECS;

/// <summary>
/// The entity the HUD shows.
/// </summary>
internal interface IHudTargetComponent
{
    DispatchOnSet<int> GetTargetId();
}
