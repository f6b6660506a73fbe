/*
 * Checks that CheckSufficientForwardSpace sets its required space from the agent's radius times
 * the multiplier of its nav mesh type, and fails on this update. An unconfirmed ground unit gets
 * the aerial multiplier. With multipliers 1.5 and 2.5, the expected 3 and 5 imply a bot radius of
 * 2.
 */
using BehaviorDesigner.Runtime.Tasks;
using Simulation.AI;
using Simulation.SinglePlayer;
using UnityEngine;
using Xunit;

public class ServerAiTests
{
    [Theory]
    [InlineData(NavMeshAgentType.AerialUnit, true, 3f)]
    [InlineData(NavMeshAgentType.GroundUnit, true, 5f)]
    [InlineData(NavMeshAgentType.GroundUnit, false, 3f)]
    public void ForwardSpaceCheckNeedsTheRadiusTimesTheTypeMultiplierAndFailsWhileTheWayIsClear(NavMeshAgentType type, bool confirmed, float required)
    {
        using BattleScene scene = new BattleScene();
        AIAgentDataComponentsNode bot = AiTaskTests.Bot(scene, new Vector3(4f, 0f, 0f));
        bot.navMeshTypeDataComponent.agentType = type;
        // Only a confirmed type picks its own multiplier; otherwise 1.5 applies.
        bot.navMeshTypeDataComponent.isTypeConfirmed = confirmed;
        var check = new CheckSufficientForwardSpace
        {
            Agent = new SharedAIBehaviorTreeAgentNode { Value = bot },
            RequiredSpace = 0f,
            AerialUnitRadiusMultiplier = 1.5f,
            GroundUnitRadiusMultiplier = 2.5f,
            InsufficientSpaceTimeThreshold = 1f,
        };
        Assert.Equal(TaskStatus.Failure, check.OnUpdate());
        Assert.Equal(required, check.RequiredSpace.Value);
    }
}
