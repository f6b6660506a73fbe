/*
 * Path calculation result; NoPath is 0, so a default value means no path.
 */
namespace Simulation.SinglePlayer.BehaviorTree
{
    public enum PathCalculationState
    {
        NoPath,
        PathCalculated
    }
}
