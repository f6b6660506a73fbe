/*
 * Shares a NavMeshAgentType between behaviour-tree tasks; a plain value converts implicitly into a
 * new shared variable.
 */
using BehaviorDesigner.Runtime;

namespace Simulation.SinglePlayer
{
    [System.Serializable]
    public class SharedNavMeshAgentType : SharedVariable<NavMeshAgentType>
    {
        public static implicit operator SharedNavMeshAgentType(NavMeshAgentType value)
        {
            return new SharedNavMeshAgentType { Value = value };
        }
    }
}
