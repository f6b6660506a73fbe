using Simulation.Damage;
using Simulation.Hardware;
using Svelto.ECS;

namespace Simulation.SinglePlayerModes
{
    /// <summary>
    /// A machine as the health regen engine sees it: its regen state and its owner.
    /// </summary>
    internal sealed class MachineView3 : EntityView
    {
        public IHealthRegenComponent healthData;
        public IMachineOwnerComponent collidBound;
    }
}
