/*
 * A Svelto engine that stores the djf source supplied to its constructor.
 */
using Svelto.ECS;

internal sealed class fcs : IEngine
{
    readonly djf _source;

    public fcs(djf source)
    {
        _source = source;
    }
}
