using System.Collections.Generic;
using ExitGames.Client.Photon;
using SocialServiceLayer;
using Svelto.DataStructures;

/// <summary>
/// Fetches the clan of each of the battle's players: the answer names each player's clan, and a
/// player with no clan is left out. Only the name is known, as when the battle's players arrive.
/// </summary>
internal sealed class GetClansRequestImpl : RequestBase<ReadOnlyDictionary<string, ClanInfo>>, GetClansRequest
{
	public GetClansRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	/// <summary>
	/// The clans the lobby's EnterBattle event brought are answered at once, like the battle's
	/// players; without them the server is asked.
	/// </summary>
	public override void Execute()
	{
		ReadOnlyDictionary<string, ClanInfo> clans = BattleStateStore.GetClanInfos();
		if (clans == null)
		{
			base.Execute();
			return;
		}

		if (GetAnswer() != null && GetAnswer().succeed != null)
			GetAnswer().succeed(clans);
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.GetClans;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override ReadOnlyDictionary<string, ClanInfo> ProcessResponse(OperationResponse response)
	{
		Dictionary<string, string> clanNames = (Dictionary<string, string>)response.Parameters[(byte)WebServicesParameterCode.Result];
		Dictionary<string, ClanInfo> clans = new Dictionary<string, ClanInfo>(clanNames.Count);
		foreach (KeyValuePair<string, string> entry in clanNames)
		{
			if (string.IsNullOrEmpty(entry.Value) == false)
				clans.Add(entry.Key, new ClanInfo(entry.Value, string.Empty, ClanType.Closed, 1));
		}
		return new ReadOnlyDictionary<string, ClanInfo>(clans);
	}
}
