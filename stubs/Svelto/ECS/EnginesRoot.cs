// Stand-in for the Svelto framework (Svelto.ECS): the root holding engines and entities. Written from the calls in src/.
using System;
using System.Collections.Generic;
using Svelto.ECS.Internal;
using Svelto.ECS.Schedulers;

namespace Svelto.ECS
{
    /// <summary>
    /// Holds the engines and the entity views. Entities built through its factory wait until the
    /// scheduler calls the submission (UnitySumbmissionEntityViewScheduler: the LateUpdate of the frame
    /// they were built in); then their views enter the queries (IEntityViewsDB) and every
    /// IHandleEntityViewEngine is told of each view, in the order the engines were added. Entities
    /// built while a submission runs are submitted in the same submission. Removal through the
    /// entity functions is immediate. AddEngine gives IQueryingEntityViewEngines the views database
    /// and calls their Ready(); engines are told only of views submitted after they were added.
    /// An exception thrown by an engine's Add/Remove is written to the error console and the
    /// submission goes on.
    /// </summary>
    public sealed class EnginesRoot : IDisposable
    {
        /// <summary>Counts over all roots (for reports).</summary>
        public static int totalEnginesAdded { get; private set; }
        public static int totalEntitiesBuilt { get; private set; }
        public static int totalEntitiesSubmitted { get; private set; }

        const int MaxSubmissionRounds = 100;

        readonly EntitySubmissionScheduler _scheduler;
        readonly EntityViewsDB _db = new EntityViewsDB();
        readonly List<IEngine> _engines = new List<IEngine>();
        readonly List<IHandleEntityViewEngine> _viewEngines = new List<IHandleEntityViewEngine>();
        readonly List<EntityRecord> _pending = new List<EntityRecord>();
        readonly Dictionary<int, List<EntityRecord>> _entities = new Dictionary<int, List<EntityRecord>>();
        readonly Dictionary<int, List<EntityRecord>> _groups = new Dictionary<int, List<EntityRecord>>();
        bool _disposed;

        sealed class EntityRecord
        {
            public int id;
            public int group;
            public IEntityDescriptorInfo descriptor;
            public IEntityViewBuilder[] builders;
            public object[] views;
        }

        public EnginesRoot(EntitySubmissionScheduler scheduler)
        {
            _scheduler = scheduler;
            if (_scheduler != null) _scheduler.Schedule(SubmitEntityViews);
        }

        public IEntityViewsDB entityViewsDB { get { return _db; } }

        public void AddEngine(IEngine engine)
        {
            if (engine == null) throw new ArgumentNullException("engine");
            _engines.Add(engine);
            totalEnginesAdded++;

            var viewEngine = engine as IHandleEntityViewEngine;
            if (viewEngine != null) _viewEngines.Add(viewEngine);

            var queryingEngine = engine as IQueryingEntityViewEngine;
            if (queryingEngine != null)
            {
                queryingEngine.entityViewsDB = _db;
                queryingEngine.Ready();
            }
        }

        public IEntityFactory GenerateEntityFactory()
        {
            return new EntityFactory(this);
        }

        public IEntityFunctions GenerateEntityFunctions()
        {
            return new EntityFunctions(this);
        }

        /// <summary>Submits every entity built so far (the scheduler calls this).</summary>
        public void SubmitEntityViews()
        {
            if (_disposed) return;
            int rounds = 0;
            while (_pending.Count > 0 && rounds++ < MaxSubmissionRounds)
            {
                var batch = _pending.ToArray();
                _pending.Clear();

                foreach (var record in batch)
                {
                    List<EntityRecord> records;
                    if (_entities.TryGetValue(record.id, out records) == false)
                    {
                        records = new List<EntityRecord>();
                        _entities.Add(record.id, records);
                    }
                    records.Add(record);

                    if (record.group != EntityViewsDB.NoGroup)
                    {
                        if (_groups.TryGetValue(record.group, out records) == false)
                        {
                            records = new List<EntityRecord>();
                            _groups.Add(record.group, records);
                        }
                        records.Add(record);
                    }

                    for (int i = 0; i < record.views.Length; i++)
                        record.builders[i].AddToDB(_db, record.views[i], record.id, record.group);
                    totalEntitiesSubmitted++;
                }

                foreach (var record in batch)
                    foreach (var view in record.views)
                        Notify(view, true);
            }
        }

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            _pending.Clear();
            var all = new List<EntityRecord>();
            foreach (var records in _entities.Values) all.AddRange(records);
            foreach (var record in all) RemoveRecord(record);
            _engines.Clear();
            _viewEngines.Clear();
        }

        void Build(int entityID, int groupID, IEntityDescriptorInfo descriptor, object[] implementors)
        {
            if (descriptor == null) throw new ArgumentNullException("descriptor");
            var builders = descriptor.entityViewsToBuild ?? new IEntityViewBuilder[0];
            var record = new EntityRecord
            {
                id = entityID,
                group = groupID,
                descriptor = descriptor,
                builders = builders,
                views = new object[builders.Length]
            };

            for (int i = 0; i < builders.Length; i++)
                record.views[i] = builders[i].BuildEntityView(entityID, implementors);

            if (implementors != null)
            {
                foreach (var implementor in implementors)
                {
                    var removeComponent = implementor as IRemoveEntityComponent;
                    if (removeComponent != null) removeComponent.removeEntity = () => RemoveEntity(entityID);
                }
            }

            _pending.Add(record);
            totalEntitiesBuilt++;
        }

        void RemoveEntity(int entityID, Type descriptorType = null)
        {
            _pending.RemoveAll(r => r.id == entityID && (descriptorType == null || r.descriptor.GetType() == descriptorType));

            List<EntityRecord> records;
            if (_entities.TryGetValue(entityID, out records) == false) return;
            foreach (var record in records.ToArray())
                if (descriptorType == null || record.descriptor.GetType() == descriptorType)
                    RemoveRecord(record);
        }

        void RemoveGroup(int groupID)
        {
            _pending.RemoveAll(r => r.group == groupID);

            List<EntityRecord> records;
            if (_groups.TryGetValue(groupID, out records) == false) return;
            foreach (var record in records.ToArray()) RemoveRecord(record);
        }

        void RemoveRecord(EntityRecord record)
        {
            List<EntityRecord> records;
            if (_entities.TryGetValue(record.id, out records))
            {
                records.Remove(record);
                if (records.Count == 0) _entities.Remove(record.id);
            }
            if (record.group != EntityViewsDB.NoGroup && _groups.TryGetValue(record.group, out records))
            {
                records.Remove(record);
                if (records.Count == 0) _groups.Remove(record.group);
            }

            for (int i = 0; i < record.views.Length; i++)
                record.builders[i].RemoveFromDB(_db, record.views[i], record.id, record.group);
            foreach (var view in record.views)
                Notify(view, false);
        }

        void Notify(object view, bool added)
        {
            foreach (var engine in _viewEngines.ToArray())
            {
                try
                {
                    if (added) engine.Add(view);
                    else engine.Remove(view);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("[EnginesRoot] " + engine.GetType().Name + (added ? ".Add(" : ".Remove(") +
                                            view.GetType().Name + ") failed: " + e);
                }
            }
        }

        sealed class EntityFactory : IEntityFactory
        {
            readonly EnginesRoot _root;

            public EntityFactory(EnginesRoot root)
            {
                _root = root;
            }

            public void BuildEntity<TDescriptor>(int entityID, params object[] implementors)
            {
                _root.Build(entityID, EntityViewsDB.NoGroup, EntityDescriptorTemplate<TDescriptor>.Default, implementors);
            }

            public void BuildEntity(int entityID, IEntityDescriptorInfo descriptor, params object[] implementors)
            {
                _root.Build(entityID, EntityViewsDB.NoGroup, descriptor, implementors);
            }

            public void BuildEntityInGroup<TDescriptor>(int entityID, int groupID, params object[] implementors)
            {
                _root.Build(entityID, groupID, EntityDescriptorTemplate<TDescriptor>.Default, implementors);
            }

            public void BuildEntityInGroup(int entityID, int groupID, IEntityDescriptorInfo descriptor, params object[] implementors)
            {
                _root.Build(entityID, groupID, descriptor, implementors);
            }
        }

        sealed class EntityFunctions : IEntityFunctions
        {
            readonly EnginesRoot _root;

            public EntityFunctions(EnginesRoot root)
            {
                _root = root;
            }

            public void RemoveEntity(int entityID)
            {
                _root.RemoveEntity(entityID);
            }

            /// <summary>
            /// This stub ignores removeInfo and removes every view of the entity (pending ones
            /// included), whatever descriptor built it, unlike Svelto, whose EnginesRoot uses
            /// removeInfo to pick the descriptor, and any group, whose views are removed.
            /// </summary>
            public void RemoveEntity(int entityID, IRemoveEntityComponent removeInfo)
            {
                _root.RemoveEntity(entityID);
            }

            public void RemoveGroupedEntities(int groupID)
            {
                _root.RemoveGroup(groupID);
            }
        }
    }
}
