// Stand-in for the Svelto framework (Svelto.ServiceLayer): the marker of requests that may share one executor. Written from the calls in src/.
namespace Svelto.ServiceLayer
{
    /// <summary>Marks a request whose sending can be shared with other requests of the same type.</summary>
    public interface IShareableRequest
    {
    }
}
