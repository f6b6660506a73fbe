/*
 * Groups a player's label, team ownership, visibility and damage state for engines.
 */
using Simulation.Elimination.GUI;
using Svelto.ECS;

internal sealed class PlayerEntityView : EntityView
{
    public InputState labelComponent;
    public IOwnerTeamIdComponent ownerComponent;
    public IVisibleElement visibilityComponent;
    public IDamageState damageStateComponent;
}
