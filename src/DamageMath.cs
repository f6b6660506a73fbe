/// <summary>
/// Damage after the weapon's multipliers.
/// </summary>
internal static class DamageMath
{
    public static float ApplyModifiers(IDamageModifiers modifiers, float damage)
    {
        // Multiplies the damage by five factors: 100 damage with a 1.2 team buff and the other
        // factors at 1 gives 120.
        return damage * modifiers.teamDamageBuff * modifiers.customGameDamageMultiplier * modifiers.cpuDamageBoost
            * modifiers.campaignDifficultyFactor * modifiers.powerUpgradeDamageMultiplier;
    }
}
