using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Simulation.SinglePlayer;
using UnityEngine;

namespace Simulation.AI
{
    /// <summary>
    /// Calculates proper radius margins around the NPC given the movement state of the unit and casts a ray to its transform front to check for obstructions
    /// </summary>
    public class CheckSufficientForwardSpace : Conditional
    {
        public SharedAIBehaviorTreeAgentNode Agent;
        public SharedFloat RequiredSpace;
        public SharedFloat AerialUnitRadiusMultiplier;
        public SharedFloat GroundUnitRadiusMultiplier;
        public SharedFloat InsufficientSpaceTimeThreshold;

        /// <summary>
        /// Time the ray was last clear; wall-clock UTC, so it ignores Time.timeScale.
        /// </summary>
        private DateTime _forwardRayHitTime;

        /// <summary>
        /// Runs the forward raycast and returns a task status depending on the duration that the cast has hit, including when not hit
        /// </summary>
        /// <returns></returns>
        public override TaskStatus OnUpdate()
        {
            // Success only after the ray has stayed blocked longer than
            // InsufficientSpaceTimeThreshold seconds; any clear update restarts the count.
            if (CastRayForward())
            {
                double raycastHitTime = (DateTime.UtcNow - _forwardRayHitTime).TotalSeconds;
                if (raycastHitTime > InsufficientSpaceTimeThreshold.Value)
                {
                    return TaskStatus.Success;
                }
            }
            else
            {
                _forwardRayHitTime = DateTime.UtcNow;
            }
            
            return TaskStatus.Failure;
        }

        /// <summary>
        /// Checks if the forward raycast down the NPC transform front is blocked
        /// </summary>
        /// <returns></returns>
        private bool CastRayForward()
        {
            var navMeshTypeDataComponent = Agent.Value.navMeshTypeDataComponent;
            var locomotion = Agent.Value.aiMovementData;

            var origin = CalculateWorldCenter(locomotion);

            float radiusMargin = locomotion.horizontalRadius;
            // Unconfirmed types use the aerial multiplier, matching how ChaseTargetAction treats
            // them.
            if (!navMeshTypeDataComponent.isTypeConfirmed || navMeshTypeDataComponent.agentType == NavMeshAgentType.AerialUnit)
            {
                radiusMargin *= AerialUnitRadiusMultiplier.Value;
            }
            else
            {
                radiusMargin *= GroundUnitRadiusMultiplier.Value;
            }

            // Publishes the computed margin to the tree whether or not the ray hits.
            RequiredSpace.Value = radiusMargin;
            
            // Ray length equals the margin, so radius 2 with multiplier 1.5 checks 3 units ahead;
            // only the navigation and grenade layers block it.
            return Physics.Raycast(origin, locomotion.forward, 
                radiusMargin, 1 << LegControllerMode.NavigationLayer | 1 << LegControllerMode.GrenadeLayer);

        }

        /// <summary>
        /// Calculates the NPC's world center
        /// </summary>
        /// <param name="locomotion"></param>
        /// <returns></returns>
        private static Vector3 CalculateWorldCenter(IAIGameObjectMovementDataComponent locomotion)
        {
            // The midpoint of the two minmax entries, in the rigidbody's local space, is moved to
            // world space.
            var localMidpoint = (locomotion.minmax[0] + locomotion.minmax[1]) * 0.5f;
            return locomotion.rigidBody.transform.TransformPoint(localMidpoint);
        }
    }
}
