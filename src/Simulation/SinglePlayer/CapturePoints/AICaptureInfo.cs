namespace Simulation.SinglePlayer.CapturePoints
{
    /// <summary>
    /// The capture point an agent goes for and whether it is capturing it now.
    /// </summary>
    public class AICaptureInfo
    {
        public AICapturePointData Goal;
        public bool IsCapturing;
    }
}
