/*
 * Path-following states; Running is 0 and default, and Start is last with value 3.
 */
namespace Simulation.SinglePlayer.BehaviorTree
{
    public enum PathFollowingState
    {
        Running,
        Complete,
        Failed,
        Start
    }
}
