using System.Collections.Generic;
using Svelto.DataStructures;
using UnityEngine;

/// <summary>
/// Works out a machine's top speed from its movement cubes and the movement stats of each item.
/// The stats carry, per item id, the horizontal top speed (MinRange), the number of items of one
/// kind a machine needs (BurstCount) and the speed modifier that applies below that number
/// (Cooldown), as ItemSpeedEngine reads them.
/// </summary>
internal sealed class SpeedCalculator
{
    readonly IDictionary<int, WeaponStats> _movementStats;
    readonly float _fastestItemSpeed;

    public SpeedCalculator(MovementStatsAnswer answer, bool useImperialUnits)
    {
        _movementStats = answer.GetMovementStats();

        foreach (WeaponStats stats in _movementStats.Values)
            _fastestItemSpeed = Mathf.Max(_fastestItemSpeed, stats.GetMinRange());
    }

    /// <summary>
    /// Each kind of movement item gives its top speed, scaled by its modifier while the machine has
    /// fewer of that kind than it needs; the fastest kind sets the machine's top speed. The ratio
    /// is that speed over the top speed of the fastest movement item, and the factor is the
    /// modifier that applied to it.
    /// </summary>
    public void Calculate(FasterList<CubeEntry> cubes, Dictionary<ItemCategory, int> categoryCounts, int partCount, out int maxSpeed, out float speedRatio, out float speedFactor)
    {
        float bestSpeed = 0f;
        speedFactor = 0f;

        for (int i = 0; i < cubes.Count; i++)
        {
            ItemDescriptor descriptor = cubes[i].GetBlock().GetCubeType().itemDescriptor;
            WeaponStats stats;
            if (!_movementStats.TryGetValue(CubeTypeUtility.ToItemId(descriptor), out stats))
                continue;

            ItemCategory category = descriptor.itemCategory;
            // Mech legs are counted under the sprinter leg category.
            if (category == ItemCategory.MechLeg)
                category = ItemCategory.SprinterLeg;

            int count;
            categoryCounts.TryGetValue(category, out count);

            float factor = count >= stats.GetBurstCount() ? 1f : stats.GetCooldown();
            float speed = stats.GetMinRange() * factor;

            if (speed > bestSpeed)
            {
                bestSpeed = speed;
                speedFactor = factor;
            }
        }

        maxSpeed = Mathf.RoundToInt(bestSpeed);
        speedRatio = _fastestItemSpeed > 0f ? bestSpeed / _fastestItemSpeed : 0f;
    }
}
