/*
 * Sends the MatchReportData held by Inject as the Data parameter of a MatchReport operation. Its
 * interface answers on completion without a result.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

namespace Services.Web.Energon
{
	/// <summary>
	/// Sends the report made when the match starts.
	/// </summary>
	internal sealed class MatchReportSenderImpl : PhotonRequestBase, MatchReportSender
	{
		MatchReportData _report;

		public MatchReportSenderImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
		{
		}

		public void Inject(MatchReportData report)
		{
			_report = report;
		}

		protected override byte GetOperationCode()
		{
			return (byte)WebServicesOperationCode.MatchReport;
		}

		protected override OperationRequest CreateOperationRequest()
		{
			Dictionary<byte, object> parameters = new Dictionary<byte, object>();
			// The report is read only now, so Inject must run before the request is built;
			// otherwise Data holds null.
			parameters[(byte)WebServicesParameterCode.Data] = _report;
			return new OperationRequest { Parameters = parameters };
		}
	}
}
