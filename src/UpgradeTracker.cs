/// <summary>
/// Keeps the UpgradeData passed to its constructor but never reads it.
/// </summary>
internal sealed class UpgradeTracker
{
    readonly UpgradeData _upgradeData;

    public UpgradeTracker(UpgradeData upgradeData)
    {
        _upgradeData = upgradeData;
    }
}
