/*
 * Stores the Svelto entity factory passed to its constructor, and it declares no methods.
 */
using Svelto.ECS;

internal sealed class qu
{
    readonly IEntityFactory _entityFactory;

    public qu(IEntityFactory entityFactory)
    {
        _entityFactory = entityFactory;
    }
}
