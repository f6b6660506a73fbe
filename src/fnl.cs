/*
 * A Svelto engine that stores the service request factory given at construction, and it declares
 * no methods.
 */
using Svelto.ECS;
using Svelto.ServiceLayer;

internal sealed class fnl : IEngine
{
    readonly IServiceRequestFactory _serviceRequestFactory;

    public fnl(IServiceRequestFactory serviceRequestFactory)
    {
        _serviceRequestFactory = serviceRequestFactory;
    }
}
