// Stand-in for the Svelto framework (Svelto.ECS): entity descriptors (which entity views an entity has). Written from the calls in src/.
using System;
using System.Collections.Generic;
using Svelto.DataStructures;

namespace Svelto.ECS
{
    /// <summary>What the entity factory needs to build an entity: the builders of its views.</summary>
    public interface IEntityDescriptorInfo
    {
        IEntityViewBuilder[] entityViewsToBuild { get; }
    }

    /// <summary>A descriptor class (made with new() by the generic BuildEntity forms).</summary>
    public interface IEntityDescriptor : IEntityDescriptorInfo
    {
    }

    /// <summary>A descriptor listing its entity view builders.</summary>
    public class EntityDescriptor : IEntityDescriptor
    {
        readonly IEntityViewBuilder[] _entityViewsToBuild;

        protected EntityDescriptor(IEntityViewBuilder[] entityViewsToBuild)
        {
            _entityViewsToBuild = entityViewsToBuild ?? new IEntityViewBuilder[0];
        }

        public IEntityViewBuilder[] entityViewsToBuild { get { return _entityViewsToBuild; } }
    }

    /// <summary>One shared instance per descriptor type.</summary>
    public static class EntityDescriptorTemplate<TDescriptor>
    {
        static IEntityDescriptorInfo _default;

        public static IEntityDescriptorInfo Default
        {
            get
            {
                if (_default == null)
                {
                    var info = Activator.CreateInstance(typeof(TDescriptor), true) as IEntityDescriptorInfo;
                    if (info == null)
                        throw new InvalidOperationException(typeof(TDescriptor).Name + " is not an entity descriptor");
                    _default = info;
                }
                return _default;
            }
        }
    }

    /// <summary>A descriptor's builders plus extra ones given at run time.</summary>
    public class DynamicEntityDescriptorInfo<TDescriptor> : IEntityDescriptorInfo
    {
        readonly IEntityViewBuilder[] _entityViewsToBuild;

        public DynamicEntityDescriptorInfo(IEnumerable<IEntityViewBuilder> extraEntityViews)
        {
            var builders = new List<IEntityViewBuilder>(EntityDescriptorTemplate<TDescriptor>.Default.entityViewsToBuild);
            if (extraEntityViews != null) builders.AddRange(extraEntityViews);
            _entityViewsToBuild = builders.ToArray();
        }

        public DynamicEntityDescriptorInfo(FasterList<IEntityViewBuilder> extraEntityViews)
            : this((IEnumerable<IEntityViewBuilder>)extraEntityViews)
        {
        }

        public IEntityViewBuilder[] entityViewsToBuild { get { return _entityViewsToBuild; } }
    }
}
