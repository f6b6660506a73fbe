using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Svelto.DataStructures;
using Svelto.IoC;

/// <summary>
/// Shares health out over the blocks of a machine.
/// </summary>
internal sealed class FrameClock
{
    [Inject]
    internal ConfigData MachineMaps { private get; set; }

    /// <summary>
    /// Splits the health evenly over the machine's blocks, one target each; the first blocks take
    /// the remainder. Nothing is added when the machine has no blocks or the health is not positive.
    /// </summary>
    public void GetAvailableHealth(int machineId, int health, ref List<HitTarget> targets)
    {
        FasterList<BlockData> blocks = MachineMaps.GetMachineMap(TargetType.Player, machineId).GetBlocks();
        if (blocks.Count == 0 || health <= 0)
            return;
        int share = health / blocks.Count;
        int remainder = health % blocks.Count;
        for (int i = 0; i < blocks.Count; i++)
        {
            int amount = share + (i < remainder ? 1 : 0);
            if (amount > 0)
                targets.Add(new HitTarget(blocks[i], amount));
        }
    }
}
