// Stand-in for the behaviour-tree library (BehaviorDesigner.Runtime): a shared bool variable. Written from the calls in src/.
using System;

namespace BehaviorDesigner.Runtime
{
    [Serializable]
    public class SharedBool : SharedVariable<bool>
    {
        public static implicit operator SharedBool(bool value)
        {
            return new SharedBool { Value = value };
        }
    }
}
