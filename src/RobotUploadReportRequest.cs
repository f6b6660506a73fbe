/*
 * Holds the report given to Inject and places the whole RobotUploadReportData object under the
 * Data parameter of a RobotUploadReport operation. Without Inject, null is sent.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Sends the report of a robot upload.
/// </summary>
internal sealed class RobotUploadReportRequest : PhotonRequestBase, IRobotUploadReportRequest
{
	RobotUploadReportData _report;

	/// <summary>
	/// This uses the same service arguments as the other web-services requests beside it.
	/// </summary>
	public RobotUploadReportRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(RobotUploadReportData report)
	{
		_report = report;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.RobotUploadReport;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters[(byte)WebServicesParameterCode.Data] = _report;
		return new OperationRequest { Parameters = parameters };
	}
}
