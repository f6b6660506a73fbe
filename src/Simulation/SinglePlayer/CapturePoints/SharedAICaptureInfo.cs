/*
 * Shares an AICaptureInfo between behaviour-tree tasks; the implicit conversion wraps a value in a
 * new instance.
 */
using BehaviorDesigner.Runtime;

namespace Simulation.SinglePlayer.CapturePoints
{
    [System.Serializable]
    public class SharedAICaptureInfo : SharedVariable<AICaptureInfo>
    {
        public static implicit operator SharedAICaptureInfo(AICaptureInfo value)
        {
            return new SharedAICaptureInfo { Value = value };
        }
    }
}
