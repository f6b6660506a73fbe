/*
 * Sends the tier index held by Inject as the Data parameter of a Ranking operation, and reads the
 * answer's Result parameter back as a double.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

namespace Services.Web.BackEnd.Server
{
	/// <summary>
	/// Sends the injected tier index and answers with the player's ranking.
	/// </summary>
	internal sealed class RankingRequestImpl : RequestBase<double>, RankingRequest
	{
		int _tierIndex;

		public RankingRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
		{
		}

		public void Inject(int tierIndex)
		{
			_tierIndex = tierIndex;
		}

		protected override byte GetOperationCode()
		{
			return (byte)WebServicesOperationCode.Ranking;
		}

		protected override OperationRequest CreateOperationRequest()
		{
			// The index defaults to 0 if Inject never ran.
			return new OperationRequest { Parameters = new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Data, _tierIndex } } };
		}

		protected override double ProcessResponse(OperationResponse response)
		{
			// Result must be a boxed double; a boxed float or int fails the unboxing cast instead
			// of converting.
			return (double)response.Parameters[(byte)WebServicesParameterCode.Result];
		}
	}
}
