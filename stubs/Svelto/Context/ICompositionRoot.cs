// Stand-in for the Svelto framework (Svelto.Context): the composition root contract. Written from the calls in src/.
namespace Svelto.Context
{
    /// <summary>
    /// Created by UnityContext&lt;T&gt; when the context object wakes: OnContextCreated(context) right
    /// after construction, OnContextInitialized() before the first frame, OnContextDestroyed() when
    /// the context object is destroyed.
    /// </summary>
    public interface ICompositionRoot
    {
        void OnContextCreated(UnityContext contextHolder);
        void OnContextInitialized();
        void OnContextDestroyed();
    }
}
