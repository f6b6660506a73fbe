namespace Simulation.SinglePlayerCampaign.DataTypes
{
    /// <summary>
    /// The serialised settings of one campaign difficulty, kept as received.
    /// </summary>
    internal sealed class CampaignDifficultySetting
    {
        public readonly byte[] data;

        public CampaignDifficultySetting(byte[] data)
        {
            this.data = data;
        }
    }
}
