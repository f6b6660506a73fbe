/// <summary>
/// The settings a machine's cosmetic damage trackers are built with.
/// </summary>
internal sealed class CosmeticDamageSettings
{
    public float massLimit;
}
