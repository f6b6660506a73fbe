// Stand-in for the Svelto framework (Svelto.ECS): how a descriptor makes one entity view. Written from the calls in src/.
using Svelto.ECS.Internal;

namespace Svelto.ECS
{
    public interface IEntityViewBuilder
    {
        /// <summary>Makes the view for entity entityID, its interface fields bound to the implementors.</summary>
        object BuildEntityView(int entityID, object[] implementors);

        void AddToDB(EntityViewsDB db, object entityView, int entityID, int groupID);
        void RemoveFromDB(EntityViewsDB db, object entityView, int entityID, int groupID);
    }
}
