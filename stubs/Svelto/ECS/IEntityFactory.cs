// Stand-in for the Svelto framework (Svelto.ECS): builds entities. Written from the calls in src/.
namespace Svelto.ECS
{
    /// <summary>
    /// Builds an entity: one view per builder of the descriptor, each bound to the implementors. The
    /// views reach the queries and the engines when the root submits them (see EnginesRoot).
    /// </summary>
    public interface IEntityFactory
    {
        void BuildEntity<TDescriptor>(int entityID, params object[] implementors);
        void BuildEntity(int entityID, IEntityDescriptorInfo descriptor, params object[] implementors);

        void BuildEntityInGroup<TDescriptor>(int entityID, int groupID, params object[] implementors);
        void BuildEntityInGroup(int entityID, int groupID, IEntityDescriptorInfo descriptor, params object[] implementors);
    }
}
