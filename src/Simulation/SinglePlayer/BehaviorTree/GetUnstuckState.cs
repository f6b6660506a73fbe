/*
 * States of the get-unstuck behavior; Running is 0 and so the default.
 */
namespace Simulation.SinglePlayer.BehaviorTree
{
    public enum GetUnstuckState
    {
        Running,
        Finished,
        Disable
    }
}
