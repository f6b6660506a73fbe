// Stand-in for the Svelto framework (Svelto.IoC): the callback after injection. Written from the calls in src/.
namespace Svelto.IoC
{
    /// <summary>Called by the container once all [Inject] members of the object have been filled.</summary>
    public interface IInitialize
    {
        void OnDependenciesInjected();
    }
}
