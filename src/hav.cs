internal sealed class hav
{
    readonly dtx _upgradeData;

    public hav(dtx upgradeData)
    {
        _upgradeData = upgradeData;
    }
}
