/*
 * Request contract with Execute; the generic form adds Inject and is contravariant in its
 * dependency type.
 */
namespace Svelto.ServiceLayer
{
    public interface IServiceRequest
    {
        void Execute();
    }

    public interface IServiceRequest<in TDependency> : IServiceRequest
    {
        void Inject(TDependency dependency);
    }
}
