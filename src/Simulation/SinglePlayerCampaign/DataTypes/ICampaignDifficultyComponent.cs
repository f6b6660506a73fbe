namespace Simulation.SinglePlayerCampaign.DataTypes
{
    /// <summary>
    /// The campaign difficulty a single player game is played at.
    /// </summary>
    internal interface ICampaignDifficultyComponent
    {
        CampaignDifficulty GetCampaignDifficulty();
    }
}
