/*
 * Sends the player name held by Inject as the Data parameter of an Items operation, then reads the
 * answer's Result parameter as an int.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

namespace Services.Web.BackEnd.Inventory
{
	/// <summary>
	/// Fetches the item version of the injected player; only its major number is read.
	/// </summary>
	internal sealed class ItemsRequestImpl : RequestBase<VersionNumber>, ItemsRequest
	{
		string _username;

		public ItemsRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
		{
		}

		public void Inject(string username)
		{
			_username = username;
		}

		protected override byte GetOperationCode()
		{
			return (byte)WebServicesOperationCode.Items;
		}

		protected override OperationRequest CreateOperationRequest()
		{
			// The name is read only when the request is built; if Inject has not run, Data holds
			// null.
			return new OperationRequest { Parameters = new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Data, _username } } };
		}

		protected override VersionNumber ProcessResponse(OperationResponse response)
		{
			// A Result of 7 becomes VersionNumber(7, 0, 0). The value must be a boxed int, or the
			// unboxing cast throws InvalidCastException.
			return new VersionNumber((int)response.Parameters[(byte)WebServicesParameterCode.Result], 0, 0);
		}
	}
}
