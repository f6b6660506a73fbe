using ExitGames.Client.Photon;
using Services.Web.Photon;

namespace ServiceLayer
{
	/// <summary>
	/// Fetches the static weapon power data: the damage multiplier of each power index, by item size.
	/// </summary>
	internal sealed class WeaponXpDataRequestImpl : RequestBase<WeaponXpStaticData>, WeaponXpDataRequest
	{
		public WeaponXpDataRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
		{
		}

		protected override byte GetOperationCode()
		{
			return (byte)WebServicesOperationCode.WeaponXpData;
		}

		protected override OperationRequest CreateOperationRequest()
		{
			return new OperationRequest();
		}

		protected override WeaponXpStaticData ProcessResponse(OperationResponse response)
		{
			return new WeaponXpStaticData(response.Parameters[(byte)WebServicesParameterCode.Result]);
		}
	}
}
