using Svelto.ECS.Hybrid;
using UnityEngine;

namespace Simulation.AI
{
    internal sealed class WaypointContextHolder : MonoBehaviour, IImplementor, IWaypointContextHolder
    {
        [SerializeField] int npcTeamId;
        [SerializeField] PathNode[] paths;

        public int NPCTeamId { get { return npcTeamId; } }
        public PathNode[] Paths { get { return paths; } }
    }
}
