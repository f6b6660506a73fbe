using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Simulation.SinglePlayer.BehaviorTree;
using UnityEngine;

namespace Simulation.AI
{
    /// <summary>
    /// Ugly way of getting unstuck.
    /// </summary>
    public class CheckStuck : Conditional
    {
        public Simulation.SinglePlayer.SharedAIBehaviorTreeAgentNode Agent; 
        public SharedGetUnstackState GetUnstuckStatus;
        public SharedBool WillingToMove;
        public SharedFloat StuckTimeThreshold;
        public SharedFloat PositionThreshold;
        public SharedFloat AngleThreshold;

        private float _positionThresholdSqr;
        private float _stuckTimer;
        private Vector3 _lastPosition;
        private Quaternion _lastRotation;

        public override void OnAwake()
        {
            // Squared once on awake; later changes to PositionThreshold are not picked up.
            _positionThresholdSqr = PositionThreshold.Value * PositionThreshold.Value;
        }

        /// <summary>
        /// Checks if the NPC is stuck at the current position and returns the required execution status
        /// </summary>
        /// <returns></returns>
        public override TaskStatus OnUpdate()
        {
            // A disabled state reports Success without touching the timer.
            if (GetUnstuckStatus.Value == GetUnstuckState.Disable)
            {
                return TaskStatus.Success;
            }

            if (!WillingToMove.Value)
            {
                // An NPC not meant to move is never stuck; the baseline resets so the wait
                // restarts when movement resumes.
                ResetStuckTimer();

                return TaskStatus.Failure;
            }

            _stuckTimer += Time.fixedDeltaTime;

            // Only start checking after a certain delay to give the NPC time to commence movement in case it is engaged rather than pursuing
            if (_stuckTimer < StuckTimeThreshold.Value)
            {
                return TaskStatus.Failure;
            }

            // After the wait the baseline is reset either way, so each window is judged once
            // against the position and rotation from its start.
            if (IsStuck())
            {
                ResetStuckTimer();
                GetUnstuckStatus.Value = GetUnstuckState.Running;

                return TaskStatus.Success;
            }

            ResetStuckTimer();

            return TaskStatus.Failure;
        }

        /// <summary>
        /// Detects whether the NPC is significantly stuck at the same position and rotation and returns its status
        /// </summary>
        /// <returns></returns>
        private bool IsStuck()
        {
           var locomotion = Agent.Value.aiMovementData;
            // Both must hold. For example, PositionThreshold 0.5 means less than 0.5 units of
            // movement (0.25 squared), and the turn must also be below AngleThreshold degrees.
            return (Vector3.SqrMagnitude(locomotion.position - _lastPosition) < _positionThresholdSqr &&
                    Quaternion.Angle(_lastRotation, locomotion.rigidBody.rotation) < AngleThreshold.Value);
        }

        /// <summary>
        /// Resets tracker for successive stuck checks.
        /// </summary>
        private void ResetStuckTimer()
        {
            _stuckTimer = 0;
            _lastPosition = Agent.Value.aiMovementData.position;
            _lastRotation = Agent.Value.aiMovementData.rigidBody.rotation;
        }
    }
}
