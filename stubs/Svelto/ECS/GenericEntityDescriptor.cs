// Stand-in for the Svelto framework (Svelto.ECS): descriptors listing their entity view types as type arguments. Written from the calls in src/.
namespace Svelto.ECS
{
    /// <summary>Builds one view of each type argument.</summary>
    public class GenericEntityDescriptor<T> : EntityDescriptor
    {
        static readonly IEntityViewBuilder[] _builders = { new EntityViewBuilder<T>() };

        public GenericEntityDescriptor() : base(_builders)
        {
        }

        protected GenericEntityDescriptor(IEntityViewBuilder[] extraEntityViews) : base(Join(_builders, extraEntityViews))
        {
        }

        static IEntityViewBuilder[] Join(IEntityViewBuilder[] a, IEntityViewBuilder[] b)
        {
            if (b == null || b.Length == 0) return a;
            var all = new IEntityViewBuilder[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }
    }

    /// <summary>Builds one view of each type argument.</summary>
    public class GenericEntityDescriptor<T1, T2> : EntityDescriptor
    {
        static readonly IEntityViewBuilder[] _builders = { new EntityViewBuilder<T1>(), new EntityViewBuilder<T2>() };

        public GenericEntityDescriptor() : base(_builders)
        {
        }

        protected GenericEntityDescriptor(IEntityViewBuilder[] extraEntityViews) : base(Join(_builders, extraEntityViews))
        {
        }

        static IEntityViewBuilder[] Join(IEntityViewBuilder[] a, IEntityViewBuilder[] b)
        {
            if (b == null || b.Length == 0) return a;
            var all = new IEntityViewBuilder[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }
    }

    /// <summary>Builds one view of each type argument.</summary>
    public class GenericEntityDescriptor<T1, T2, T3> : EntityDescriptor
    {
        static readonly IEntityViewBuilder[] _builders = { new EntityViewBuilder<T1>(), new EntityViewBuilder<T2>(), new EntityViewBuilder<T3>() };

        public GenericEntityDescriptor() : base(_builders)
        {
        }

        protected GenericEntityDescriptor(IEntityViewBuilder[] extraEntityViews) : base(Join(_builders, extraEntityViews))
        {
        }

        static IEntityViewBuilder[] Join(IEntityViewBuilder[] a, IEntityViewBuilder[] b)
        {
            if (b == null || b.Length == 0) return a;
            var all = new IEntityViewBuilder[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }
    }

    /// <summary>Builds one view of each type argument.</summary>
    public class GenericEntityDescriptor<T1, T2, T3, T4> : EntityDescriptor
    {
        static readonly IEntityViewBuilder[] _builders = { new EntityViewBuilder<T1>(), new EntityViewBuilder<T2>(), new EntityViewBuilder<T3>(), new EntityViewBuilder<T4>() };

        public GenericEntityDescriptor() : base(_builders)
        {
        }

        protected GenericEntityDescriptor(IEntityViewBuilder[] extraEntityViews) : base(Join(_builders, extraEntityViews))
        {
        }

        static IEntityViewBuilder[] Join(IEntityViewBuilder[] a, IEntityViewBuilder[] b)
        {
            if (b == null || b.Length == 0) return a;
            var all = new IEntityViewBuilder[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }
    }

    /// <summary>Builds one view of each type argument.</summary>
    public class GenericEntityDescriptor<T1, T2, T3, T4, T5> : EntityDescriptor
    {
        static readonly IEntityViewBuilder[] _builders = { new EntityViewBuilder<T1>(), new EntityViewBuilder<T2>(), new EntityViewBuilder<T3>(), new EntityViewBuilder<T4>(), new EntityViewBuilder<T5>() };

        public GenericEntityDescriptor() : base(_builders)
        {
        }

        protected GenericEntityDescriptor(IEntityViewBuilder[] extraEntityViews) : base(Join(_builders, extraEntityViews))
        {
        }

        static IEntityViewBuilder[] Join(IEntityViewBuilder[] a, IEntityViewBuilder[] b)
        {
            if (b == null || b.Length == 0) return a;
            var all = new IEntityViewBuilder[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }
    }

    /// <summary>Builds one view of each type argument.</summary>
    public class GenericEntityDescriptor<T1, T2, T3, T4, T5, T6> : EntityDescriptor
    {
        static readonly IEntityViewBuilder[] _builders = { new EntityViewBuilder<T1>(), new EntityViewBuilder<T2>(), new EntityViewBuilder<T3>(), new EntityViewBuilder<T4>(), new EntityViewBuilder<T5>(), new EntityViewBuilder<T6>() };

        public GenericEntityDescriptor() : base(_builders)
        {
        }

        protected GenericEntityDescriptor(IEntityViewBuilder[] extraEntityViews) : base(Join(_builders, extraEntityViews))
        {
        }

        static IEntityViewBuilder[] Join(IEntityViewBuilder[] a, IEntityViewBuilder[] b)
        {
            if (b == null || b.Length == 0) return a;
            var all = new IEntityViewBuilder[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }
    }
}
