/*
 * Requests vote thresholds with Photon operation code 169 and returns a table from every VoteType
 * to its parsed threshold list, setting isDone once parsing succeeds.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Simulation.GUI;

internal sealed class VoteThresholdsRequest : OperationRequestBase<Dictionary<VoteType, ThresholdData[]>>, IVoteThresholdsRequest
{
	public VoteThresholdsRequest() : base(StringLookup.Get(115383550), StringLookup.Get(115440045), 3)
	{
		behaviour.SetAlternativeBehaviour(() => { }, StringLookup.Get(115382952));
	}

	protected override byte GetOperationCode()
	{
		return 169;
	}

	public bool isDone { get; private set; }

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest
		{
			OperationCode = GetOperationCode(),
			Parameters = new Dictionary<byte, object>()
		};
	}

	protected override Dictionary<VoteType, ThresholdData[]> ProcessResponse(OperationResponse response)
	{
		Dictionary<VoteType, ThresholdData[]> thresholds = new Dictionary<VoteType, ThresholdData[]>();
		// Parameter 203 holds a map keyed by each vote type's enum name; a type with no entry
		// throws KeyNotFoundException, and isDone then stays false.
		Dictionary<string, object> data = (Dictionary<string, object>)response.Parameters[203];
		VoteType[] voteTypes = (VoteType[])Enum.GetValues(typeof(VoteType));
		for (int i = 0; i < voteTypes.Length; i++)
		{
			thresholds.Add(voteTypes[i], ParseThresholds(data, voteTypes[i]));
		}
		isDone = true;
		return thresholds;
	}

	private ThresholdData[] ParseThresholds(Dictionary<string, object> data, VoteType voteType)
	{
		// Each entry is itself a map whose first three fields become strings through
		// Convert.ToString and whose fourth becomes an int through Convert.ToInt32, kept in the
		// server's array order.
		object[] entries = (object[])data[voteType.ToString()];
		ThresholdData[] thresholds = new ThresholdData[entries.Length];
		for (int i = 0; i < entries.Length; i++)
		{
			Dictionary<string, object> entry = (Dictionary<string, object>)entries[i];
			ThresholdData threshold = new ThresholdData(Convert.ToString(entry[StringLookup.Get(115383471)]), Convert.ToString(entry[StringLookup.Get(115377852)]), Convert.ToString(entry[StringLookup.Get(115440092)]), Convert.ToInt32(entry[StringLookup.Get(115440080)]));
			thresholds[i] = threshold;
		}
		return thresholds;
	}
}
