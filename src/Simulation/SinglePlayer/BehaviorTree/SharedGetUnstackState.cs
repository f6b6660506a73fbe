/*
 * Shares a GetUnstuckState between behaviour-tree tasks; the implicit conversion wraps a plain
 * value in a new shared variable.
 */
using BehaviorDesigner.Runtime;

namespace Simulation.SinglePlayer.BehaviorTree
{
    [System.Serializable]
    public class SharedGetUnstackState : SharedVariable<GetUnstuckState>
    {
        public static implicit operator SharedGetUnstackState(GetUnstuckState value)
        {
            return new SharedGetUnstackState { Value = value };
        }
    }
}
