namespace Simulation.SinglePlayerCampaign.DataTypes
{
    /// <summary>
    /// The campaign difficulty being played, with its settings.
    /// </summary>
    internal sealed class CampaignDifficulty
    {
        public readonly CampaignDifficultySettings settings;

        public CampaignDifficulty(CampaignDifficultySettings settings)
        {
            this.settings = settings;
        }
    }
}
