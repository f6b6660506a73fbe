// Stand-in for the Svelto framework (Svelto.ECS): the engine interfaces. Written from the calls in src/.
namespace Svelto.ECS
{
    /// <summary>Anything added to an EnginesRoot.</summary>
    public interface IEngine
    {
    }

    /// <summary>An engine told of each entity view added to or removed from the root (the view's type
    /// decides whether it takes it; the base classes SingleEntityViewEngine / MultiEntityViewsEngine
    /// route them to their typed Add/Remove).</summary>
    public interface IHandleEntityViewEngine : IEngine
    {
        void Add(object entityView);
        void Remove(object entityView);
    }

    /// <summary>An engine that queries the root's entity views: the root sets entityViewsDB when the
    /// engine is added, then calls Ready().</summary>
    public interface IQueryingEntityViewEngine : IEngine
    {
        IEntityViewsDB entityViewsDB { set; }
        void Ready();
    }
}
