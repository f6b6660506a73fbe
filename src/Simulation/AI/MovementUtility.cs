using BehaviorDesigner.Runtime;
using Simulation.SinglePlayer;
using UnityEngine;

namespace Simulation.AI
{
    /// <summary>
    /// Steers an NPC towards a destination through its AI input: the turn axis follows the side the
    /// destination lies on, the forward axis carries the requested speed or direction. An NPC that
    /// is not willing to move gets both axes at zero.
    /// </summary>
    internal static class MovementUtility
    {
        internal enum MovementDirection
        {
            ForceForward,
            ForceReverse
        }

        /// <summary>
        /// Drives forwards at the given speed (1 is full speed).
        /// </summary>
        public static void MoveTowards(AIAgentDataComponentsNode agent, Vector3 destination, SharedBool willingToMove, float speed, bool flag)
        {
            Steer(agent, destination, willingToMove.Value, speed);
        }

        /// <summary>
        /// Drives at full speed, forwards or in reverse as requested.
        /// </summary>
        public static void MoveTowards(AIAgentDataComponentsNode agent, Vector3 destination, SharedBool willingToMove, MovementDirection direction, bool flag)
        {
            Steer(agent, destination, willingToMove.Value, direction == MovementDirection.ForceForward ? 1f : -1f);
        }

        /// <summary>
        /// How far from the target the chase destination lies: the NPC keeps its current distance.
        /// </summary>
        public static float CalculateOffsetMagnitude(float distance, ItemCategory weaponCategory)
        {
            return distance;
        }

        static void Steer(AIAgentDataComponentsNode agent, Vector3 destination, bool willingToMove, float forward)
        {
            IAIInputWrapper input = agent.aiInputWrapper;
            if (!willingToMove)
            {
                input.horizontalAxis = 0f;
                input.forwardAxis = 0f;
                return;
            }

            Vector3 toDestination = destination - agent.aiMovementData.position;
            Vector3 local = Quaternion.Inverse(agent.aiMovementData.rigidBody.rotation) * toDestination;
            local.y = 0f;

            input.horizontalAxis = local.sqrMagnitude > 0f ? local.normalized.x : 0f;
            input.forwardAxis = forward;
        }
    }
}
