using System.Collections.Generic;

namespace SinglePlayerCampaign.GUI.Mothership.DataTypes
{
    /// <summary>
    /// The patch version and, for each downloadable mode id, whether it is mandatory.
    /// </summary>
    internal sealed class GameModeVersionParams
    {
        public readonly Dictionary<string, bool> dlcModes;
        public readonly int patchVersion;

        public GameModeVersionParams(Dictionary<string, bool> dlcModes, int patchVersion)
        {
            this.dlcModes = dlcModes;
            this.patchVersion = patchVersion;
        }
    }
}
