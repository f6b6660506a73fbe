using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Simulation.SinglePlayer;
using UnityEngine;

namespace Simulation.AI
{
    /// <summary>
    /// Calculates the required NPC movement direction to properly engage the target and commands the NPC to move towards it.
    /// Periodically updates the destination.
    /// </summary>
    public class ChaseTargetAction : Action
    {
        public SharedAIBehaviorTreeAgentNode Agent;
        public SharedTargetInfoComponent SelectedTargetInfo;
        public SharedBool WillingToMove;
        public SharedFloat UpdateInterval;
        public SharedFloat MaxPositionNoise;
        public SharedFloat TargetPositionOffsetY;

        /// <summary>
        /// Compared with the shared value each update; a different target forces an immediate
        /// destination refresh.
        /// </summary>
        IPlayerTargetGameObjectComponent _cachedTargetInfo;
        Vector3 _currentPosition;
        float _lastUpdateTime;

        public override TaskStatus OnUpdate()
        {
            Vector3 position = Agent.Value.aiMovementData.position;
            var navMeshTypeDataComponent = Agent.Value.navMeshTypeDataComponent;

            // A new target recomputes at once; otherwise the destination only changes after
            // UpdateInterval seconds, so the noisy point stays stable between refreshes.
            if (SelectedTargetInfo.Value != _cachedTargetInfo)
            {
                _cachedTargetInfo = SelectedTargetInfo.Value;
                SetTargetPosition(position);
            }
            if (Time.time - _lastUpdateTime > UpdateInterval.Value)
            {
                SetTargetPosition(position);
                _lastUpdateTime = Time.time;
            }

            if (!navMeshTypeDataComponent.isTypeConfirmed || navMeshTypeDataComponent.agentType == NavMeshAgentType.AerialUnit) //treat unconfirmed agent types like aerial units
            {
                //No reverse movement for NPCs
                MovementUtility.MoveTowards(Agent.Value, _currentPosition, WillingToMove, 1f, false);
            }
            else // groundunit
            {
                //Calculate the required direction to travel to the target based on NPC position, and dynamically request forward or reverse movement
                MovementUtility.MovementDirection movementRequest;

                var npcWorldcenterPos = Vector3.ProjectOnPlane(position, Vector3.up);
                var targetPos = Vector3.ProjectOnPlane(_cachedTargetInfo.rigidBody.worldCenterOfMass, Vector3.up);
                var destPos = Vector3.ProjectOnPlane(_currentPosition, Vector3.up);

                var npcTargetDistSqr = (npcWorldcenterPos - targetPos);
                var destTargetDistSqr = (destPos - targetPos);

                // Distances are compared on the horizontal plane. When the NPC is at least as far
                // from the target as the destination is, it drives forward, otherwise it backs up.
                // For example, with the NPC 20 away and the destination 10 away it drives forward.
                if (npcTargetDistSqr.sqrMagnitude >= destTargetDistSqr.sqrMagnitude)
                {
                    movementRequest = MovementUtility.MovementDirection.ForceForward;
                }
                else
                {
                    movementRequest = MovementUtility.MovementDirection.ForceReverse;
                }
                
                MovementUtility.MoveTowards(Agent.Value, _currentPosition, WillingToMove, movementRequest, false);
            }
            // Never finishes by itself; the tree has to abort it, which runs OnEnd.
            return TaskStatus.Running;
        }

        /// <summary>
        /// Halt NPC motion on task termination
        /// </summary>
        public override void OnEnd()
        {
            Agent.Value.aiInputWrapper.horizontalAxis = 0;
            Agent.Value.aiInputWrapper.forwardAxis = 0;
        }
        
        /// <summary>
        /// Computes the destination offset for the pursuit destination
        /// </summary>
        /// <param name="position"></param>
        private void SetTargetPosition(Vector3 position)
        {
            Vector3 targetPosition = _cachedTargetInfo.rigidBody.worldCenterOfMass;

            Vector3 offset = CalculateOffsetVectorBasedOnTargetPositionAndNPCHeight(
                position,
                targetPosition
            );

            float offsetMagnitude = MovementUtility.CalculateOffsetMagnitude(
                offset.magnitude,
                Agent.Value.selectedWeaponComponent.itemDescriptor.itemCategory);

            // The destination lies on the line from the target toward the NPC, offsetMagnitude
            // short of the target. For example, with the target at the origin, the NPC 30 units
            // along +x and a magnitude of 10, the destination is 10 units along +x.
            _currentPosition = targetPosition - offset.normalized * offsetMagnitude;

            //Rail weapons keep the exact destination
            if (Agent.Value.selectedWeaponComponent.itemDescriptor.itemCategory != ItemCategory.Rail)
            {
                _currentPosition = ApplyNoiseToPosition(_currentPosition);
            }
        }

        /// <summary>
        /// Calculates the offset vector between the definite target position (target world center of mass) and the NPC it is chasing.
        /// </summary>
        /// <param name="position"></param>
        /// <param name="targetPosition"></param>
        /// <returns></returns>
        private Vector3 CalculateOffsetVectorBasedOnTargetPositionAndNPCHeight(Vector3 position, Vector3 targetPosition)
        {
            // A lower NPC is treated as level with the target height plus TargetPositionOffsetY; a
            // higher NPC keeps its real height.
            if (position.y > targetPosition.y + TargetPositionOffsetY.Value)
            {
                return targetPosition - position;
            }

            position.y = targetPosition.y + TargetPositionOffsetY.Value;
            return targetPosition - position;
        }

        /// <summary>
        /// Adds position noise to add randomness to the NPC destination calculations.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        private Vector3 ApplyNoiseToPosition(Vector3 position)
        {
            float maxPositionNoise = MaxPositionNoise.Value;
            // Each offset is drawn uniformly from -MaxPositionNoise to MaxPositionNoise; zero
            // leaves the point unchanged.
            float noiseX = Random.Range(-maxPositionNoise, maxPositionNoise);
            float noiseY = Random.Range(-maxPositionNoise, maxPositionNoise);

            position.x += noiseX;
            position.y += noiseY;

            return position;
        }
    }
}
