// Stand-in for the Svelto framework (Svelto.ECS): an engine told of the views of one type. Written from the calls in src/.
namespace Svelto.ECS
{
    /// <summary>Add/Remove are called for each T view added to / removed from the root.</summary>
    public abstract class SingleEntityViewEngine<T> : IHandleEntityViewEngine
    {
        void IHandleEntityViewEngine.Add(object entityView)
        {
            if (entityView is T) Add((T)entityView);
        }

        void IHandleEntityViewEngine.Remove(object entityView)
        {
            if (entityView is T) Remove((T)entityView);
        }

        protected abstract void Add(T entityView);
        protected abstract void Remove(T entityView);
    }
}
