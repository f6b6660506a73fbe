using System.Collections.Generic;
using Simulation.Hardware.Weapons;

namespace CaptureTheFlag
{
    /// <summary>
    /// A heal of one machine: the blocks it reaches with the health each gets, and the types of the
    /// healer and of the healed target.
    /// </summary>
    internal sealed class RepairCommandData : SerializableBase
    {
        public readonly int targetMachineId;
        public readonly List<HitTarget> targets = new List<HitTarget>();
        public readonly TargetType shooterType;
        public readonly TargetType targetType;

        /// <summary>
        /// The hit targets are copied, so the caller may reuse its list.
        /// </summary>
        public RepairCommandData(int targetMachineId, List<HitTarget> targets, TargetType shooterType, TargetType targetType)
        {
            this.targetMachineId = targetMachineId;
            this.targets.AddRange(targets);
            this.shooterType = shooterType;
            this.targetType = targetType;
        }
    }
}
