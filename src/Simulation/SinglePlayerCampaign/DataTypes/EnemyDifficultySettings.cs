namespace Simulation.SinglePlayerCampaign.DataTypes
{
    /// <summary>
    /// How much harder the enemies of a campaign difficulty hit: a damage boost from the start and
    /// one more for each wave.
    /// </summary>
    internal sealed class EnemyDifficultySettings
    {
        public readonly float InitialDamageBoost;
        public readonly float IncreasePerWaveDamageBoost;

        public EnemyDifficultySettings(float initialDamageBoost, float increasePerWaveDamageBoost)
        {
            InitialDamageBoost = initialDamageBoost;
            IncreasePerWaveDamageBoost = increasePerWaveDamageBoost;
        }
    }
}
