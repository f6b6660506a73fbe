/*
 * Sends an empty web-services request and turns the answer's result parameter into a map from
 * entry id to StartupEntryParameters, one per entry.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.DataStructures;

/// <summary>
/// Start-up request of cnz: the server's entries by id, each kept as the parameters it came with.
/// </summary>
internal sealed class CnzRequest : RequestBase<ReadOnlyDictionary<uint, StartupEntryParameters>>, cnz
{
	public CnzRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Cnz;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override ReadOnlyDictionary<uint, StartupEntryParameters> ProcessResponse(OperationResponse response)
	{
		// An answer whose result is not exactly this nested dictionary type fails the cast and
		// throws.
		Dictionary<uint, Dictionary<byte, object>> entries = (Dictionary<uint, Dictionary<byte, object>>)response.Parameters[(byte)WebServicesParameterCode.Result];
		// Sized to the entry count; the keys come from a dictionary, so Add meets no duplicate.
		// Three entries give three StartupEntryParameters.
		Dictionary<uint, StartupEntryParameters> result = new Dictionary<uint, StartupEntryParameters>(entries.Count);
		foreach (KeyValuePair<uint, Dictionary<byte, object>> entry in entries)
			result.Add(entry.Key, new StartupEntryParameters(entry.Value));
		// Wraps the dictionary built here, not the server's one.
		return new ReadOnlyDictionary<uint, StartupEntryParameters>(result);
	}
}
