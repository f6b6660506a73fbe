/*
 * Behavior tree condition that picks a capture point from the shared array and stores it as the
 * goal in the shared capture info. It succeeds only when the pick differs from the stored goal and
 * fails when it is unchanged.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Simulation.SinglePlayer;
using Simulation.SinglePlayer.CapturePoints;

namespace Simulation.AI
{
    /// <summary>
    /// Chooses the closest capture point not yet held by the agent's team, preferring an own base that is under attack.
    /// </summary>
    public class ChooseCapturePoint : Conditional
    {
        public SharedAIBehaviorTreeAgentNode Agent;
        public SharedAICapturePointDataArray CapturePointDataArray;
        public SharedAICaptureInfo CaptureInfo;

        public override TaskStatus OnUpdate()
        {
            if (CaptureInfo.Value == null)
            {
                return TaskStatus.Inactive;
            }

            var goal = ChooseBestCapturePoint();
            if (CaptureInfo.Value.Goal != goal)
            {
                // init to look into the next point
                CaptureInfo.Value.Goal       = goal;
                return TaskStatus.Success;
            }
            return TaskStatus.Failure;
        }

        private AICapturePointData ChooseBestCapturePoint()
        {
            AICapturePointData data;
            AICapturePointData bestGoal = null;
            float bestDist = 0.0f;
            

            for (var i = 0; i < CapturePointDataArray.Value.Length; ++i)
            {
                data = CapturePointDataArray.Value[i];
                if (data.Status == AICapturePointStatus.Captured && data.OwnedByTeamId == Agent.Value.ownerTeamComponent.ownerTeamId)
                {
                    continue;
                }
                
                //Defend an own base that is under attack
                if (!CaptureInfo.Value.IsCapturing && data.IsBase && data.OwnedByTeamId == Agent.Value.ownerTeamComponent.ownerTeamId && data.Status == AICapturePointStatus.UnderAttack)
                {
                    // An own base under attack wins at once and ends the search, but only while
                    // the agent is not capturing.
                    bestGoal = data;
                    break;
                }
                
                //Skip bases that are too far away
                var distSqr = (Agent.Value.aiMovementData.position - data.Position).sqrMagnitude;
                // 40000 is a squared distance, so bases farther than 200 units are skipped, while
                // other points have no limit.
                if (data.IsBase && distSqr > 40000f)
                {
                    continue;
                }

                // bestDist starts at zero, so the first remaining candidate is always taken, and
                // later ones replace it only when strictly closer.
                if (distSqr < bestDist || bestGoal == null)
                {
                    bestDist = distSqr;
                    bestGoal = data;
                }
            }


            // Null when the array is empty or every point was skipped; OnUpdate stores that null
            // if it differs from the current goal.
            return bestGoal;
        }
    }
}
