internal sealed class dla
{
    readonly IDamageReporter _damageReporter;

    public dla(IDamageReporter damageReporter)
    {
        _damageReporter = damageReporter;
    }
}
