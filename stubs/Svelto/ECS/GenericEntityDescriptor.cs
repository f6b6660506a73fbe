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
    }

    /// <summary>Builds one view of each type argument.</summary>
    public class GenericEntityDescriptor<T1, T2> : EntityDescriptor
    {
        static readonly IEntityViewBuilder[] _builders = { new EntityViewBuilder<T1>(), new EntityViewBuilder<T2>() };

        public GenericEntityDescriptor() : base(_builders)
        {
        }
    }

    /// <summary>Builds one view of each type argument.</summary>
    public class GenericEntityDescriptor<T1, T2, T3> : EntityDescriptor
    {
        static readonly IEntityViewBuilder[] _builders = { new EntityViewBuilder<T1>(), new EntityViewBuilder<T2>(), new EntityViewBuilder<T3>() };

        public GenericEntityDescriptor() : base(_builders)
        {
        }
    }
}
