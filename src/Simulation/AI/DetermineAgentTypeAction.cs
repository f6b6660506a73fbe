using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Simulation.SinglePlayer;
using Simulation.SinglePlayer.BehaviorTree;
using UnityEngine;
using UnityEngine.AI;

namespace Simulation.AI
{
	/// <summary>
	/// Samples point to a specific area along the NPC's forward path to calculate whether its a GroundUnit or AerialUnit.
	/// This information is used to enable or disable certain actions from continuing.
	/// </summary>
	public class DetermineAgentTypeAction : Action
	{
		public SharedAIBehaviorTreeAgentNode Agent;
		public SharedPathFollowingState PathFollowingStatus;
		public SharedNavMeshAgentType AgentType;
		public SharedFloat MaxDetectionTime;
		public SharedInt RaycastStepCount;
		public SharedFloat AerialUnitMinHeightThreshold;
		public SharedBool IsDetectionRunning;
		
		float detectionInterval;
		float lastDetectedTime;
		List<float> _raycastResultList;
		
		public override void OnAwake()
		{
			// Setup only happens if detection is flagged as running on awake.
			if (!IsDetectionRunning.Value)
			{
				return;
			}

			// Spacing between samples; for example, MaxDetectionTime 2 with RaycastStepCount 4
			// samples every 0.5 s.
			detectionInterval = MaxDetectionTime.Value / RaycastStepCount.Value;
			lastDetectedTime = 0;
			_raycastResultList = new List<float>(RaycastStepCount.Value);
		}
		
		/// <summary>
		/// Attempts to type the NPC agent by analyzing the distance to the ground.
		/// </summary>
		/// <returns></returns>
		public override TaskStatus OnUpdate()
		{
			if (!IsDetectionRunning.Value)
			{
				return TaskStatus.Inactive;
			}

			// Classification runs when the path completes or the time budget is exceeded, then the
			// running flag is cleared.
			if (PathFollowingStatus.Value == PathFollowingState.Complete || lastDetectedTime > MaxDetectionTime.Value)
			{
				DetermineAgentType();
				IsDetectionRunning.Value = false;
				return TaskStatus.Inactive;
			}
			
			lastDetectedTime += Time.fixedDeltaTime;

			// The next sample is due at detectionInterval times (samples taken + 1). With an
			// interval of 0.5 and two samples, it waits until 1.5 s. A missed raycast adds
			// nothing, so that sample is retried on the next update.
			if (lastDetectedTime < (detectionInterval * (_raycastResultList.Count + 1)))
			{
				return TaskStatus.Running;
			}

			GetDistanceToGroundAndStore();

			return TaskStatus.Running;
		}

		/// <summary>
		/// Stores the distance to the ground below the NPC
		/// </summary>
		void GetDistanceToGroundAndStore()
		{
			RaycastHit raycastResult;
			// Only the navigation layer counts as ground, up to 1000 units below.
			if (Physics.Raycast(
				Agent.Value.aiMovementData.position,
				Vector3.down,
				out raycastResult,
				1000f,
				1 << LegControllerMode.NavigationLayer))
			{
				_raycastResultList.Add(raycastResult.distance);
			}
			else
			{
				DialogService.LogError(StringLookup.Get(115435046), null, null, null);
			}
		}

		/// <summary>
		/// Computes the average distance and assigns the NPC a type value depending on the threshold
		/// </summary>
		private void DetermineAgentType()
		{
			float averageHeight = 0;

			// Without any sample there is no height to judge, so the type stays unconfirmed.
			if (_raycastResultList.Count == 0)
			{
				return;
			}

			for (int i = 0; i < _raycastResultList.Count; i++)
			{
				averageHeight += _raycastResultList[i];
			}

			float average = averageHeight / _raycastResultList.Count;

			// Strictly above the threshold means aerial; an equal average counts as ground.
			if (average > AerialUnitMinHeightThreshold.Value)
			{
				SetAIAgentMetaDataType(NavMeshAgentType.AerialUnit, NavMeshAreaType.Air);
			}
			else
			{
				SetAIAgentMetaDataType(NavMeshAgentType.GroundUnit, NavMeshAreaType.Ground);
			}

			Debug.Log(string.Format(StringLookup.Get(115435090), Agent.Value.navMeshTypeDataComponent.agentType, Agent.Value.navMeshTypeDataComponent.areaType, average));
		}
		
		/// <summary>
		/// Writes NPC type value to the AI agent metadata
		/// </summary>
		/// <param name="agentType"></param>
		/// <param name="areaType"></param>
		private void SetAIAgentMetaDataType(NavMeshAgentType agentType, NavMeshAreaType areaType)
		{
			var navMeshTypeData = Agent.Value.navMeshTypeDataComponent;
			navMeshTypeData.agentType = agentType;
			navMeshTypeData.areaType = areaType;
			// Once confirmed, the other tasks stop treating the agent like an aerial unit by
			// default and follow the chosen type.
			navMeshTypeData.isTypeConfirmed = true;
			AgentType.Value = agentType;
		}
	}
}
