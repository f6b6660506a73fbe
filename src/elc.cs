/*
 * A Svelto engine that keeps the service request factory passed in at construction and does
 * nothing more.
 */
using Svelto.ECS;
using Svelto.ServiceLayer;

internal sealed class elc : IEngine
{
    readonly IServiceRequestFactory _serviceRequestFactory;

    public elc(IServiceRequestFactory serviceRequestFactory)
    {
        _serviceRequestFactory = serviceRequestFactory;
    }
}
