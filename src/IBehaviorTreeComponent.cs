/*
 * Exposes an AI agent's behavior tree for other code to read.
 */
using BehaviorDesigner.Runtime;

public interface IBehaviorTreeComponent
{
    BehaviorTree aiAgentBehaviorTree { get;} 
}
