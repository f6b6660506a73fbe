/// <summary>
/// Holds the damage reporter passed in at construction and nothing else.
/// </summary>
internal sealed class DamageReportListener
{
    readonly IDamageReporter _damageReporter;

    public DamageReportListener(IDamageReporter damageReporter)
    {
        _damageReporter = damageReporter;
    }
}
