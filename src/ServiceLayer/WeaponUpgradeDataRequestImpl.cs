/*
 * Sends a WeaponUpgradeData operation with no parameters. The Result parameter, a map from item id
 * to raw entry, becomes a map from item id to WeaponUpgradeData, one object built per entry.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Services.Web.Photon;

namespace ServiceLayer
{
	/// <summary>
	/// Fetches the upgrade data of each weapon, by item id.
	/// </summary>
	internal sealed class WeaponUpgradeDataRequestImpl : RequestBase<Dictionary<int, WeaponUpgradeData>>, WeaponUpgradeDataRequest
	{
		public WeaponUpgradeDataRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
		{
		}

		protected override byte GetOperationCode()
		{
			return (byte)WebServicesOperationCode.WeaponUpgradeData;
		}

		protected override OperationRequest CreateOperationRequest()
		{
			return new OperationRequest();
		}

		protected override Dictionary<int, WeaponUpgradeData> ProcessResponse(OperationResponse response)
		{
			// The cast throws InvalidCastException unless the Result value is exactly a
			// Dictionary<int, object>.
			Dictionary<int, object> entries = (Dictionary<int, object>)response.Parameters[(byte)WebServicesParameterCode.Result];
			// Sized to the entry count so it never regrows. Entry 12 maps to a WeaponUpgradeData
			// built from that entry's raw value, under the same key.
			Dictionary<int, WeaponUpgradeData> result = new Dictionary<int, WeaponUpgradeData>(entries.Count);
			// Add cannot meet a duplicate key here, since the source dictionary's keys are already
			// unique.
			foreach (KeyValuePair<int, object> entry in entries)
				result.Add(entry.Key, new WeaponUpgradeData(entry.Value));
			return result;
		}
	}
}
