using System.Collections.Generic;

/// <summary>
/// Sums the damage that blocks take from one hit (scaled by the weapon's protonium damage scale)
/// and turns the sums into hit targets.
/// </summary>
internal sealed class ProtoniumSystem
{
    public void AccumulateDamage(BlockData block, float damage, float protoniumDamageScale, ref Dictionary<BlockData, int> damageByBlock)
    {
        int scaled = UnityEngine.Mathf.RoundToInt(damage * protoniumDamageScale);
        int total;
        damageByBlock.TryGetValue(block, out total);
        damageByBlock[block] = total + scaled;
    }

    public void CollectHits(Dictionary<BlockData, int> damageByBlock, List<HitTarget> hitTargets)
    {
        foreach (KeyValuePair<BlockData, int> entry in damageByBlock)
            hitTargets.Add(new HitTarget(entry.Key, entry.Value));
    }
}
