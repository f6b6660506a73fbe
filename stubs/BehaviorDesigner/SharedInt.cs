// Stand-in for the behaviour-tree library (BehaviorDesigner.Runtime): a shared int variable. Written from the calls in src/.
using System;

namespace BehaviorDesigner.Runtime
{
    [Serializable]
    public class SharedInt : SharedVariable<int>
    {
        public static implicit operator SharedInt(int value)
        {
            return new SharedInt { Value = value };
        }
    }
}
