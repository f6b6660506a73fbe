/*
 * Holds the Svelto IEntityFactory it is given, the factory type through which entities are built.
 */
using Svelto.ECS;

internal sealed class ajr
{
    readonly IEntityFactory _entityFactory;

    public ajr(IEntityFactory entityFactory)
    {
        _entityFactory = entityFactory;
    }
}
