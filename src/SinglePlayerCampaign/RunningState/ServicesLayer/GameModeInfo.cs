using SinglePlayerCampaign.GUI.Mothership.DataTypes;

namespace SinglePlayerCampaign.RunningState.ServicesLayer
{
    /// <summary>
    /// The answer to the game-mode request: the version header and the data of every mode.
    /// </summary>
    internal sealed class GameModeInfo
    {
        public readonly GameModeVersionParams versionParams;
        public readonly GameModeData[] modes;

        public GameModeInfo(GameModeVersionParams versionParams, GameModeData[] modes)
        {
            this.versionParams = versionParams;
            this.modes = modes;
        }
    }
}
