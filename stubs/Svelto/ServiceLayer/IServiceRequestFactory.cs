// Stand-in for the Svelto framework (Svelto.ServiceLayer): the request factory contract. Written from the calls in src/.
namespace Svelto.ServiceLayer
{
    public interface IServiceRequestFactory
    {
        /// <summary>Returns a new instance of the class registered for the request type TRequest.</summary>
        TRequest Create<TRequest>();

        /// <summary>As Create&lt;TRequest&gt;, then hands dependency to the request's IServiceRequest&lt;TDependency&gt;.Inject.</summary>
        TRequest Create<TRequest, TDependency>(TDependency dependency);
    }
}
