/*
 * Builds a Photon operation request with operation code 101 that carries an integer limit under
 * parameter key 94. Inject stores the limit; if Inject is never called, the field's default of 0
 * is sent.
 */
using Svelto.ServiceLayer;
using System.Collections.Generic;
using ExitGames.Client.Photon;

internal sealed class CpuLimitRequest : PhotonRequestBase, IPhotonOperation, IServiceRequest<int>, IAnswerOnComplete, IServiceRequest
{
    public CpuLimitRequest() : base(StringLookup.iiz(115387656), StringLookup.iiz(115452366), 0)
    {
    }
    [System.Runtime.CompilerServices.SpecialName]
    protected override byte GetOperationCode()
    {
        return 101;
    }
    private int limit;

    public void Inject(int value)
    {
        limit = value;
    }
    protected override OperationRequest CreateOperationRequest()
    {
        OperationRequest request = new OperationRequest();
        request.Parameters = new Dictionary<byte, object>();
        request.Parameters[(byte)94] = (object)limit;
        request.OperationCode = GetOperationCode();
        return request;
    }
}
