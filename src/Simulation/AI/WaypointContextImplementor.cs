using UnityEngine;

namespace Simulation.AI
{
    /// <summary>
    /// On a scene's waypoint context: the NPC team and the patrol paths laid out for it, set in the
    /// inspector.
    /// </summary>
    internal sealed class WaypointContextImplementor : MonoBehaviour, IWaypointContextHolder
    {
        [SerializeField] int _npcTeamId;
        [SerializeField] PathNode[] _paths;

        public int NPCTeamId
        {
            get { return _npcTeamId; }
        }

        public PathNode[] Paths
        {
            get { return _paths; }
        }
    }
}
