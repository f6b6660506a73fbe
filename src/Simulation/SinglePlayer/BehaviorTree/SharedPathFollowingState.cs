/*
 * Shares a PathFollowingState between behaviour-tree tasks; assigning a plain state converts it
 * into a new shared variable.
 */
using BehaviorDesigner.Runtime;

namespace Simulation.SinglePlayer.BehaviorTree
{
    [System.Serializable]
    public class SharedPathFollowingState : SharedVariable<PathFollowingState>
    {
        public static implicit operator SharedPathFollowingState(PathFollowingState value)
        {
            return new SharedPathFollowingState { Value = value };
        }
    }
}
