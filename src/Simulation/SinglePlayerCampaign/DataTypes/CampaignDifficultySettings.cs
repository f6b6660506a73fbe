/*
 * Holds a campaign difficulty's enemy settings in one read-only field that only the constructor
 * sets.
 */
namespace Simulation.SinglePlayerCampaign.DataTypes
{
    /// <summary>
    /// The settings of a campaign difficulty.
    /// </summary>
    internal sealed class CampaignDifficultySettings
    {
        public readonly EnemyDifficultySettings EnemyDifficultySettings;

        public CampaignDifficultySettings(EnemyDifficultySettings enemyDifficultySettings)
        {
            // Stores the reference as given, null included, with no copy.
            EnemyDifficultySettings = enemyDifficultySettings;
        }
    }
}
