using Simulation.SinglePlayerCampaign.DataTypes;
using Svelto.ECS;

/// <summary>
/// The difficulty of a single player game.
/// </summary>
internal sealed class SinglePlayerDifficultyEntityView : EntityView
{
    public ICampaignDifficultyComponent difficultyState;
}
