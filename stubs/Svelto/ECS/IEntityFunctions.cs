// Stand-in for the Svelto framework (Svelto.ECS): removes entities. Written from the calls in src/.
namespace Svelto.ECS
{
    /// <summary>Removal is immediate: the views leave the queries and the engines' Remove is called.</summary>
    public interface IEntityFunctions
    {
        void RemoveEntity(int entityID);
        void RemoveEntity(int entityID, IRemoveEntityComponent removeInfo);
        void RemoveGroupedEntities(int groupID);
    }
}
