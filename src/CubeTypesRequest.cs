/*
 * Fetches cube type definitions as a service request and caches them in ImageCache.cubeTypes.
 * Execute answers from the cache when it is filled. Otherwise it sends operation 2 with an empty
 * parameter table, and ProcessResponse fills the cache from response parameter 1 through
 * CubeTypeFactory. The explicit IParameterOverrideRequest.Execute only clears the cache, so the
 * next Execute fetches again, while SetOverride always throws.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.DataStructures;
using Svelto.ServiceLayer;

internal sealed class CubeTypesRequest : ServiceRequestBase3<ReadOnlyDictionary<CubeTypeID, CubeType>>, IParameterOverrideRequest, IServiceRequest, IShareableRequest, ICubeTypesRequest
{
    public CubeTypesRequest() : base(StringLookup.Get(115383550), StringLookup.Get(115429584), 3)
    {
    }

    public void SetOverride(ParameterOverride parameterOverride)
    {
        throw new Exception(StringLookup.Get(115429620));
    }

    protected override byte GetOperationCode()
    {
        return 2;
    }

    protected override OperationRequest CreateOperationRequest()
    {
        return new OperationRequest()
        {
            Parameters = new Dictionary<byte, object>(),
            OperationCode = GetOperationCode()
        };
    }

    public override void Execute()
    {
        // A cache hit makes no network call. Success is reported only if an answer with a succeed
        // callback is set; otherwise nothing happens.
        if (ImageCache.cubeTypes != null)
        {
            if (GetAnswer() != null && GetAnswer().succeed != null)
            {
                GetAnswer().succeed(new ReadOnlyDictionary<CubeTypeID, CubeType>(ImageCache.cubeTypes));
            }
        }
        else
        {
            base.Execute();
        }
    }

    void IParameterOverrideRequest.Execute()
    {
        ImageCache.cubeTypes = null;
    }

    protected override ReadOnlyDictionary<CubeTypeID, CubeType> ProcessResponse(OperationResponse response)
    {
        // The cast throws if parameter 1 is missing or has another type, and in that case the
        // cache keeps its previous value.
        Dictionary<string, Hashtable> cubeData = (Dictionary<string, Hashtable>)response.Parameters[1];
        ImageCache.cubeTypes = CubeTypeFactory.Create(cubeData);

        // Callers get a read-only wrapper over the cached dictionary, the same object later cache
        // hits wrap.
        return new ReadOnlyDictionary<CubeTypeID, CubeType>(ImageCache.cubeTypes);
    }
}
