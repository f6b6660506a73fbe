// Stand-in for the Svelto framework (Svelto.IoC): the container contract. Written from the calls in src/.
namespace Svelto.IoC
{
    public interface IContainer
    {
        /// <summary>Starts a binding for the contract T; finish it with AsSingle, AsInstance or ToProvider.</summary>
        IBinder<T> Bind<T>();

        /// <summary>Binds T to one lazily built instance of T itself.</summary>
        void BindSelf<T>();

        /// <summary>Resolves the contract T from its binding; throws if T is not bound.</summary>
        T Build<T>();

        /// <summary>Fills the [Inject] members of obj from the bindings, then calls IInitialize.OnDependenciesInjected.</summary>
        T Inject<T>(T obj);
    }
}
