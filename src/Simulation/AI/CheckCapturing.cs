/*
 * Behavior tree condition that recomputes each tick whether the agent is capturing its current
 * goal point, stores that flag in the shared capture info and reports it as Success or Failure.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Simulation.SinglePlayer;
using Simulation.SinglePlayer.CapturePoints;

namespace Simulation.AI
{
    /// <summary>
    /// Checks whether the agent is inside the radius of its goal capture point that its team does not hold yet.
    /// </summary>
    public class CheckCapturing : Conditional
    {
        public SharedAIBehaviorTreeAgentNode Agent;
        public SharedAICaptureInfo CaptureInfo;

        public override TaskStatus OnUpdate()
        {
            if (CaptureInfo.Value == null)
            {
                // With no shared capture info there is nothing to update, so the task reports
                // Inactive instead of a result.
                return TaskStatus.Inactive;
            }

            var goal = CaptureInfo.Value.Goal;
            if (goal == null)
            {
                CaptureInfo.Value.IsCapturing = false;
                return TaskStatus.Failure;
            }

            var diffVector = Agent.Value.aiMovementData.position - goal.Position;
            // Squared distance is compared with the squared radius; with radius 10, a squared
            // distance under 100 counts as inside.
            var dist      = diffVector.sqrMagnitude;


            // Being inside does not count when the point is already captured by the agent's own
            // team.
            CaptureInfo.Value.IsCapturing =
                    dist < (goal.Radius * goal.Radius) &&
                    !(goal.Status == AICapturePointStatus.Captured && goal.OwnedByTeamId == Agent.Value.ownerTeamComponent.ownerTeamId);

            return (CaptureInfo.Value.IsCapturing) ? TaskStatus.Success : TaskStatus.Failure;
        }
    }
}
