// Stand-in for the Svelto framework (Svelto.ECS.Internal): the store of submitted entity views. Written from the calls in src/.
using System;
using System.Collections.Generic;
using Svelto.DataStructures;

namespace Svelto.ECS.Internal
{
    /// <summary>
    /// Keeps, per view type, the list of views, the view of each entity id, and the views of each
    /// group. Group NoGroup means the entity was not built in a group.
    /// </summary>
    public sealed class EntityViewsDB : IEntityViewsDB
    {
        public const int NoGroup = int.MinValue;

        readonly Dictionary<Type, object> _stores = new Dictionary<Type, object>();

        sealed class Store<T>
        {
            public readonly FasterList<T> all = new FasterList<T>();
            public readonly Dictionary<int, T> byId = new Dictionary<int, T>();
            public readonly Dictionary<int, FasterList<T>> byGroup = new Dictionary<int, FasterList<T>>();
        }

        Store<T> GetStore<T>(bool create)
        {
            object store;
            if (_stores.TryGetValue(typeof(T), out store)) return (Store<T>)store;
            if (create == false) return null;
            var newStore = new Store<T>();
            _stores.Add(typeof(T), newStore);
            return newStore;
        }

        int _count;

        public void Add<T>(T entityView, int entityID, int groupID)
        {
            var store = GetStore<T>(true);
            store.all.Add(entityView);
            _count++;
            store.byId[entityID] = entityView;
            if (groupID != NoGroup)
            {
                FasterList<T> group;
                if (store.byGroup.TryGetValue(groupID, out group) == false)
                {
                    group = new FasterList<T>();
                    store.byGroup.Add(groupID, group);
                }
                group.Add(entityView);
            }
        }

        public void Remove<T>(T entityView, int entityID, int groupID)
        {
            var store = GetStore<T>(false);
            if (store == null) return;
            if (store.all.Remove(entityView)) _count--;
            T byId;
            if (store.byId.TryGetValue(entityID, out byId) && EqualityComparer<T>.Default.Equals(byId, entityView))
                store.byId.Remove(entityID);
            if (groupID != NoGroup)
            {
                FasterList<T> group;
                if (store.byGroup.TryGetValue(groupID, out group))
                {
                    group.Remove(entityView);
                    if (group.Count == 0) store.byGroup.Remove(groupID);
                }
            }
        }

        public FasterReadOnlyList<T> QueryEntityViews<T>()
        {
            return new FasterReadOnlyList<T>(GetStore<T>(true).all);
        }

        public FasterReadOnlyList<T> QueryGroupedEntityViews<T>(int groupID)
        {
            var store = GetStore<T>(false);
            FasterList<T> group;
            if (store != null && store.byGroup.TryGetValue(groupID, out group)) return new FasterReadOnlyList<T>(group);
            return new FasterReadOnlyList<T>(new FasterList<T>());
        }

        public T[] QueryEntityViewsAsArray<T>(out int count)
        {
            var store = GetStore<T>(true);
            count = store.all.Count;
            return store.all.ToArrayFast();
        }

        public T[] QueryGroupedEntityViewsAsArray<T>(int groupID, out int count)
        {
            var store = GetStore<T>(false);
            FasterList<T> group;
            if (store != null && store.byGroup.TryGetValue(groupID, out group))
            {
                count = group.Count;
                return group.ToArrayFast();
            }
            count = 0;
            return new T[0];
        }

        public bool TryQueryEntityView<T>(int entityID, out T entityView)
        {
            var store = GetStore<T>(false);
            if (store != null && store.byId.TryGetValue(entityID, out entityView)) return true;
            entityView = default(T);
            return false;
        }

        public T QueryEntityView<T>(int entityID)
        {
            T entityView;
            if (TryQueryEntityView(entityID, out entityView)) return entityView;
            throw new KeyNotFoundException("entity view " + typeof(T).Name + " not found for entity " + entityID);
        }

        public bool EntityViewExists<T>(int entityID)
        {
            T entityView;
            return TryQueryEntityView(entityID, out entityView);
        }
    }
}
