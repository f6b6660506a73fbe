/*
 * Builds the analytics operation sent through the Photon request base: Inject must be called with
 * the parameters first, and CreateOperationRequest then copies the session seconds and both launch
 * counts into a byte-keyed parameter table sent under the analytics operation code.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Services.Web.Photon;

namespace Services.Web.Generic
{
	/// <summary>
	/// Sends the player's global analytics parameters: the session length and the launch counts.
	/// </summary>
	internal sealed class AnalyticsRequestImpl : PhotonRequestBase, AnalyticsRequest
	{
		PlayerAnalyticsGlobalParametersData _parameters;

		public AnalyticsRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
		{
		}

		public void Inject(PlayerAnalyticsGlobalParametersData parameters)
		{
			_parameters = parameters;
		}

		protected override byte GetOperationCode()
		{
			return (byte)WebServicesOperationCode.Analytics;
		}

		protected override OperationRequest CreateOperationRequest()
		{
			Dictionary<byte, object> parameters = new Dictionary<byte, object>();
			// _parameters is read with no null check, so calling this before Inject throws a
			// NullReferenceException.
			parameters[(byte)WebServicesParameterCode.SessionSeconds] = _parameters.sessionSeconds;
			parameters[(byte)WebServicesParameterCode.PreviousLaunchCount] = _parameters.previousLaunchCount;
			parameters[(byte)WebServicesParameterCode.LaunchCount] = _parameters.launchCount;
			return new OperationRequest { Parameters = parameters };
		}
	}
}
