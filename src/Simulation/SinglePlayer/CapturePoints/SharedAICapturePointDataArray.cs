/*
 * Shares an array of AICapturePointData between behaviour-tree tasks; a plain array converts
 * implicitly into a new shared variable.
 */
using BehaviorDesigner.Runtime;

namespace Simulation.SinglePlayer.CapturePoints
{
    [System.Serializable]
    public class SharedAICapturePointDataArray : SharedVariable<AICapturePointData[]>
    {
        public static implicit operator SharedAICapturePointDataArray(AICapturePointData[] value)
        {
            return new SharedAICapturePointDataArray { Value = value };
        }
    }
}
