/*
 * Sends a Photon request with operation code 96 that carries the injected LevelSource serialized
 * to bytes, together with a text loaded from Unity resources. It returns the boolean the response
 * holds under key 103. Inject must be called before the request is created, because
 * CreateOperationRequest serializes the stored source.
 */
using ExitGames.Client.Photon;
using Svelto.IoC;
using Svelto.ServiceLayer;
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon.LoadBalancing;

internal sealed class LevelTextRequest : ServiceRequestBase3<bool>, IBoolRequest, IServiceRequest<LevelSource>, IAnswerOnComplete<bool>, IServiceRequest
{
    public LevelTextRequest() : base(StringLookup.iiz(115387656), StringLookup.iiz(115452366), 0)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected override byte GetOperationCode()
    {
        return 96;
    }
    private LevelSource source;

    public void Inject(LevelSource value)
    {
        source = value;
    }

    protected override OperationRequest CreateOperationRequest()
    {
        OperationRequest request = new OperationRequest();
        request.Parameters = new Dictionary<byte, object>();
        request.Parameters[(byte)101] = (object)source.ToBytes();
        request.Parameters[(byte)99] = (object)LoadResourceText();
        request.OperationCode = GetOperationCode();
        return request;
    }

    protected override bool ProcessResponse(OperationResponse response)
    {
        // The value is unboxed directly, so the response must contain key 103 holding a bool.
        return (bool)response.Parameters[(byte)103];
    }

    private string LoadResourceText()
    {
        // Resources.Load returns null when nothing exists at the path, and the as-cast also gives
        // null for an asset that is not a TextAsset. In both cases an empty string is sent.
        UnityEngine.TextAsset textAsset = UnityEngine.Resources.Load(StringLookup.iiz(115381512)) as UnityEngine.TextAsset;

        if ((UnityEngine.Object)textAsset != (UnityEngine.Object)null)
        {
            // Surrounding whitespace is trimmed before sending.
            return textAsset.text.Trim();
        }
        else
        {
            return string.Empty;
        }
    }
}
