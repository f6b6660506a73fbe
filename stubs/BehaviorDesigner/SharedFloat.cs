// Stand-in for the behaviour-tree library (BehaviorDesigner.Runtime): a shared float variable. Written from the calls in src/.
using System;

namespace BehaviorDesigner.Runtime
{
    [Serializable]
    public class SharedFloat : SharedVariable<float>
    {
        public static implicit operator SharedFloat(float value)
        {
            return new SharedFloat { Value = value };
        }
    }
}
