/*
 * Shares an AI agent's component node between behaviour-tree tasks; a plain node converts
 * implicitly into a new shared variable.
 */
using BehaviorDesigner.Runtime;

namespace Simulation.SinglePlayer
{
    [System.Serializable]
    public class SharedAIBehaviorTreeAgentNode : SharedVariable<AIAgentDataComponentsNode>
    {
        public static implicit operator SharedAIBehaviorTreeAgentNode(AIAgentDataComponentsNode value)
        {
            return new SharedAIBehaviorTreeAgentNode { Value = value };
        }
    }
}
