/*
 * A Svelto engine that stores the damage reporter supplied to its constructor.
 */
using Svelto.ECS;

internal sealed class fop : IEngine
{
    readonly IDamageReporter _damageReporter;

    public fop(IDamageReporter damageReporter)
    {
        _damageReporter = damageReporter;
    }
}
