using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Reports the join of a battle: the battle's parameters as the lobby gave them.
/// </summary>
internal sealed class JoinReportRequest : PhotonRequestBase, JoinRequestService
{
	JoinRequest _join;

	public JoinReportRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(JoinRequest join)
	{
		_join = join;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.JoinReport;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters[(byte)WebServicesParameterCode.Data] = _join.gameParameters;
		return new OperationRequest { Parameters = parameters };
	}
}
