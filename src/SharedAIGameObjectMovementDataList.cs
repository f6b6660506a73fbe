/*
 * Exposes a FasterList of AI agent nodes as a Behavior Designer shared variable, so behavior tree
 * tasks can share one list.
 */
using BehaviorDesigner.Runtime;
using Simulation.SinglePlayer;
using Svelto.DataStructures;

[System.Serializable]
internal sealed class SharedAIGameObjectMovementDataList : SharedVariable<FasterList<AIAgentDataComponentsNode>>
{
    public static implicit operator SharedAIGameObjectMovementDataList(FasterList<AIAgentDataComponentsNode> value)
    {
        return new SharedAIGameObjectMovementDataList { Value = value };
    }
}
