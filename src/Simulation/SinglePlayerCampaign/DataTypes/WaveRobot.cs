namespace Simulation.SinglePlayerCampaign.DataTypes
{
    /// <summary>
    /// One robot of a campaign wave: its name, assembly, arguments, camera settings and version.
    /// </summary>
    internal sealed class WaveRobot
    {
        public readonly string name;
        public readonly string assembly;
        public readonly string arguments;
        public readonly string cameraJSON;
        public readonly int versionHash;

        public WaveRobot(string name, string assembly, string arguments, string cameraJSON, int versionHash)
        {
            this.name = name;
            this.assembly = assembly;
            this.arguments = arguments;
            this.cameraJSON = cameraJSON;
            this.versionHash = versionHash;
        }
    }
}
