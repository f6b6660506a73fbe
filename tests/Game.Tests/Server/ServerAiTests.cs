using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Simulation.AI;
using Simulation.SinglePlayer;
using UnityEngine;
using Xunit;

public class ServerAiTests
{
    sealed class Movement : IAIGameObjectMovementDataComponent
    {
        public Rigidbody rigidBody { get; set; }
        public Vector3 position { get { return Vector3.zero; } }
        public Vector3 forward { get { return Vector3.forward; } }
        public float horizontalRadius { get { return 2f; } }
        public Vector3[] minmax { get { return new[] { Vector3.zero, Vector3.one }; } }
    }

    [Theory]
    [InlineData(NavMeshAgentType.AerialUnit, true, 3f)]
    [InlineData(NavMeshAgentType.GroundUnit, true, 5f)]
    [InlineData(NavMeshAgentType.GroundUnit, false, 3f)]
    public void ForwardSpaceCheckNeedsTheRadiusTimesTheTypeMultiplierAndFailsWhileTheWayIsClear(NavMeshAgentType type, bool confirmed, float required)
    {
        var robot = new GameObject("robot");
        var node = new AIAgentDataComponentsNode
        {
            aiMovementData = new Movement { rigidBody = robot.AddComponent<Rigidbody>() },
            navMeshTypeDataComponent = new NavMeshTypeDataImplementor(type, default(NavMeshAreaType)) { isTypeConfirmed = confirmed },
        };
        var check = new CheckSufficientForwardSpace
        {
            Agent = new SharedAIBehaviorTreeAgentNode { Value = node },
            RequiredSpace = 0f,
            AerialUnitRadiusMultiplier = 1.5f,
            GroundUnitRadiusMultiplier = 2.5f,
            InsufficientSpaceTimeThreshold = 1f,
        };
        try
        {
            Assert.Equal(TaskStatus.Failure, check.OnUpdate());
            Assert.Equal(required, check.RequiredSpace.Value);
        }
        finally
        {
            Object.Destroy(robot);
        }
    }
}
