// Stand-in for the Svelto framework (Svelto.ECS): engines told of the views of two or more types. Written from the calls in src/.
namespace Svelto.ECS
{
    /// <summary>Routes each added/removed view to the Add/Remove of its type (the first type argument that fits).</summary>
    public abstract class MultiEntityViewsEngine<T, U> : IHandleEntityViewEngine
    {
        void IHandleEntityViewEngine.Add(object entityView)
        {
            Route(entityView, true);
        }

        void IHandleEntityViewEngine.Remove(object entityView)
        {
            Route(entityView, false);
        }

        protected abstract void Add(T entityView);
        protected abstract void Remove(T entityView);
        protected abstract void Add(U entityView);
        protected abstract void Remove(U entityView);

        protected virtual bool Route(object entityView, bool add)
        {
            if (entityView is T)
            {
                if (add) Add((T)entityView); else Remove((T)entityView);
                return true;
            }
            if (entityView is U)
            {
                if (add) Add((U)entityView); else Remove((U)entityView);
                return true;
            }
            return false;
        }
    }

    public abstract class MultiEntityViewsEngine<T, U, V> : MultiEntityViewsEngine<T, U>
    {
        protected abstract void Add(V entityView);
        protected abstract void Remove(V entityView);

        protected override bool Route(object entityView, bool add)
        {
            if (base.Route(entityView, add)) return true;
            if (entityView is V)
            {
                if (add) Add((V)entityView); else Remove((V)entityView);
                return true;
            }
            return false;
        }
    }
}
