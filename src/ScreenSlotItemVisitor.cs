/*
 * Stores the entity and game-object factories passed in at construction. Visiting an ItemSlot2
 * leaves both factories and the item untouched.
 */
using Svelto.ECS;
using Svelto.Factories;

internal sealed class ScreenSlotItemVisitor : IItemVisitor
{
    readonly IEntityFactory _entityFactory;
    readonly IGameObjectFactory _gameObjectFactory;

    public ScreenSlotItemVisitor(IEntityFactory entityFactory, IGameObjectFactory gameObjectFactory)
    {
        _entityFactory = entityFactory;
        _gameObjectFactory = gameObjectFactory;
    }

    public void Visit(ItemSlot2 item)
    {
    }
}
