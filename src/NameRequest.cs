/*
 * Sends a Photon request with operation code 59 that carries a string under parameter key 22, and
 * reads nothing back. The stored name starts as an empty string, so a request built without Inject
 * sends an empty value rather than null.
 */
using ExitGames.Client.Photon;
using Svelto.IoC;
using Svelto.ServiceLayer;
using System.Collections.Generic;

internal sealed class NameRequest : PhotonRequestBase, IStringRequest, IServiceRequest<string>, IAnswerOnComplete, IServiceRequest
{
    public NameRequest() : base(StringLookup.iiz(115383550), StringLookup.iiz(115531718), 0)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected override byte GetOperationCode()
    {
        return 59;
    }
    private string name = string.Empty;

    public void Inject(string value)
    {
        name = value;
    }

    protected override OperationRequest CreateOperationRequest()
    {
        OperationRequest request = new OperationRequest()
        {
            OperationCode = GetOperationCode(),
            Parameters = (new Dictionary<byte, object>())
        };
        request.Parameters[(byte)22] = (object)name;
        return request;
    }

    /// <summary>
    /// Nothing is read from the response.
    /// </summary>
    protected override void ProcessResponse(OperationResponse response)
    {
    }
}
