/*
 * A Svelto engine that keeps the service request factory given at construction, and it declares no
 * methods.
 */
using Svelto.ECS;
using Svelto.ServiceLayer;

internal sealed class ezq : IEngine
{
    readonly IServiceRequestFactory _serviceRequestFactory;

    public ezq(IServiceRequestFactory serviceRequestFactory)
    {
        _serviceRequestFactory = serviceRequestFactory;
    }
}
