// Stand-in for the Svelto framework (Svelto.ECS): the queries over the submitted entity views. Written from the calls in src/.
using Svelto.DataStructures;

namespace Svelto.ECS
{
    public interface IEntityViewsDB
    {
        /// <summary>Every submitted view of type T (a live read-only view of the store).</summary>
        FasterReadOnlyList<T> QueryEntityViews<T>();

        /// <summary>The views of type T built in group groupID.</summary>
        FasterReadOnlyList<T> QueryGroupedEntityViews<T>(int groupID);

        /// <summary>The store's own array of T views; only the first count items are views.</summary>
        T[] QueryEntityViewsAsArray<T>(out int count);

        T[] QueryGroupedEntityViewsAsArray<T>(int groupID, out int count);

        bool TryQueryEntityView<T>(int entityID, out T entityView);

        /// <summary>The T view of entity entityID; throws KeyNotFoundException if there is none.</summary>
        T QueryEntityView<T>(int entityID);

        bool EntityViewExists<T>(int entityID);
    }
}
