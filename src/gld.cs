/*
 * A Svelto engine that keeps the service request factory passed in at construction and does
 * nothing more.
 */
using Svelto.ECS;
using Svelto.ServiceLayer;

internal sealed class gld : IEngine
{
    readonly IServiceRequestFactory _serviceRequestFactory;

    public gld(IServiceRequestFactory serviceRequestFactory)
    {
        _serviceRequestFactory = serviceRequestFactory;
    }
}
