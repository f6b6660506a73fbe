/*
 * Shares a target component between behaviour-tree tasks; it defines no implicit conversion.
 */
using BehaviorDesigner.Runtime;

namespace Simulation.SinglePlayer
{
    [System.Serializable]
    public class SharedTargetInfoComponent : SharedVariable<IPlayerTargetGameObjectComponent>
    {
    }
}
