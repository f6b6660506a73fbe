/*
 * A Svelto engine that holds the service request factory from its constructor, and it has no other
 * members.
 */
using Svelto.ECS;
using Svelto.ServiceLayer;

internal sealed class fkv : IEngine
{
    readonly IServiceRequestFactory _serviceRequestFactory;

    public fkv(IServiceRequestFactory serviceRequestFactory)
    {
        _serviceRequestFactory = serviceRequestFactory;
    }
}
