/*
 * Sends the MatchStatsReport held by Inject as the Data parameter of a StatsSend operation. Its
 * interface answers on completion without a result.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

namespace Services.Web.Energon
{
	/// <summary>
	/// Sends the report made when the match ends.
	/// </summary>
	internal sealed class StatsSendRequestImpl : PhotonRequestBase, StatsSendRequest
	{
		MatchStatsReport _report;

		public StatsSendRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
		{
		}

		public void Inject(MatchStatsReport report)
		{
			_report = report;
		}

		protected override byte GetOperationCode()
		{
			return (byte)WebServicesOperationCode.StatsSend;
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
