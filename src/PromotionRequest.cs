/*
 * Sends operation 107 with the string given to Inject under key 122, then unpacks ten response
 * parameters into a PromotionResult. Inject must run before the request is created; otherwise null
 * is sent.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

internal sealed class PromotionRequest : ServiceRequestBase3<PromotionResult>, IPromotionRequest,
    IServiceRequest<string>, IAnswerOnComplete<PromotionResult>, IServiceRequest
{
    private string _requestData;

    public PromotionRequest() : base(StringLookup.Get(115383550), StringLookup.Get(115454828), 0)
    {
    }

    protected override byte GetOperationCode()
    {
        return 107;
    }

    protected override OperationRequest CreateOperationRequest()
    {
        OperationRequest request = new OperationRequest();
        request.Parameters = new Dictionary<byte, object>();
        // Indexer assignment overwrites an existing key instead of throwing.
        request.Parameters[122] = _requestData;
        request.OperationCode = GetOperationCode();
        return request;
    }

    protected override PromotionResult ProcessResponse(OperationResponse response)
    {
        // Each of the ten keys must be present and boxed as exactly the cast type. A missing key
        // throws KeyNotFoundException. A mismatched type throws InvalidCastException; for example,
        // a boxed int at 126 cannot unbox as float.
        bool succeeded = (bool)response.Parameters[123];
        int resultCode = (int)response.Parameters[124];
        bool promoted = (bool)response.Parameters[125];
        float progress = (float)response.Parameters[126];
        string title = (string)response.Parameters[127];
        string description = (string)response.Parameters[128];
        string iconName = (string)response.Parameters[133];
        string rewardName = (string)response.Parameters[208];
        bool hasReward = (bool)response.Parameters[4];
        long timestamp = (long)response.Parameters[86];

        PromotionResult result = new PromotionResult();
        result.SetSucceeded(succeeded);
        // The int is cast without a range check, so an unknown code becomes an unnamed
        // PromotionResultCode value.
        result.SetResultCode((PromotionResultCode)resultCode);
        result.SetPromoted(promoted);
        result.SetProgress(progress);
        result.SetTitle(title);
        result.SetDescription(description);
        result.SetIconName(iconName);
        result.SetRewardName(rewardName);
        result.SetHasReward(hasReward);
        result.SetTimestamp(timestamp);
        return result;
    }

    public void Inject(string requestData)
    {
        _requestData = requestData;
    }
}
