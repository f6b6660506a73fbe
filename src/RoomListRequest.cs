/*
 * Requests room timing data through a Photon operation and keeps the parsed result in a static
 * cache. Later Execute calls answer from that cache without sending anything. Execute3 clears the
 * cache so the next Execute goes to the server again.
 */
using Services.Web;
using Svelto.ServiceLayer;
using Utility;

/// <summary>
/// Room timing request whose result is cached in ImageCache.roomTimingData and shared by every instance.
/// </summary>
internal sealed class RoomListRequest : ServiceRequestBase3<RoomTimingData>, IMrRequest, IServiceRequest, IAnswerOnComplete<RoomTimingData>
{
    public RoomListRequest() : base(StringLookup.iiz(115383550), StringLookup.iiz(115428337), 3)
    {
    }

    protected override byte GetOperationCode()
    {
        return 51;
    }

    public override void Execute()
    {
        if (ImageCache.roomTimingData == null) {
            base.Execute();
        } else if (this.GetAnswer() != null && this.GetAnswer().succeed != null) {
            this.GetAnswer().succeed(ImageCache.roomTimingData as RoomTimingData);
        }
    }

    protected override RoomTimingData ProcessResponse(ExitGames.Client.Photon.OperationResponse response)
    {
        ExitGames.Client.Photon.Hashtable hashtable = (ExitGames.Client.Photon.Hashtable)response.Parameters[61];
        RoomTimingData roomTimingData = new RoomTimingData(hashtable);
        ImageCache.roomTimingData = roomTimingData;
        return roomTimingData;
    }

    protected override ExitGames.Client.Photon.OperationRequest CreateOperationRequest()
    {
        // The operation carries no parameters, only its code.
        return new ExitGames.Client.Photon.OperationRequest {
            Parameters = new System.Collections.Generic.Dictionary<byte, object>(),
            OperationCode = this.GetOperationCode()
        };
    }

    public void Execute3()
    {
        ImageCache.roomTimingData = null;
    }

    public void SetParameterOverride(ParameterOverride parameterOverride)
    {
        // Parameter overrides are not supported; every call throws.
        throw new System.Exception(StringLookup.iiz(115428222));
    }
}
