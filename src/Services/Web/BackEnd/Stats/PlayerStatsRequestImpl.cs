/*
 * Sends a PlayerStats operation with no parameters and reads four answer parameters into a
 * PlayerStatsResult. The control type and vertical-strafing flag are paired into its
 * ControlSettingsData.
 */
using ExitGames.Client.Photon;

namespace Services.Web.BackEnd.Stats
{
	/// <summary>
	/// Fetches the local player's stats: rank, count and control settings.
	/// </summary>
	internal sealed class PlayerStatsRequestImpl : RequestBase<PlayerStatsResult>, PlayerStatsRequest
	{
		public PlayerStatsRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
		{
		}

		protected override byte GetOperationCode()
		{
			return (byte)WebServicesOperationCode.PlayerStats;
		}

		protected override OperationRequest CreateOperationRequest()
		{
			return new OperationRequest();
		}

		protected override PlayerStatsResult ProcessResponse(OperationResponse response)
		{
			int rank = (int)response.Parameters[(byte)WebServicesParameterCode.Rank];
			// Count must arrive as a boxed uint; a boxed int fails this cast.
			uint count = (uint)response.Parameters[(byte)WebServicesParameterCode.Count];
			// Unboxed as int first and then converted, so a value such as 2 becomes (ControlType)2
			// even if no member has that value.
			ControlType controlType = (ControlType)(int)response.Parameters[(byte)WebServicesParameterCode.ControlType];
			bool verticalStrafing = (bool)response.Parameters[(byte)WebServicesParameterCode.VerticalStrafing];
			return new PlayerStatsResult(rank, count, new ControlSettingsData(controlType, verticalStrafing));
		}
	}
}
