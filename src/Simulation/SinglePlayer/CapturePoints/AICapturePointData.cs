using UnityEngine;

namespace Simulation.SinglePlayer.CapturePoints
{
    /// <summary>
    /// What an AI agent knows of one capture point or base.
    /// </summary>
    public class AICapturePointData
    {
        public Vector3 Position;
        public float Radius;
        public bool IsBase;
        public int OwnedByTeamId;
        public AICapturePointStatus Status;
    }
}
