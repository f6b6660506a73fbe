using System.Collections.Generic;
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;

/// <summary>
/// Fetches the player's clan invites from the social server, one header each, kept in the client
/// cache by clan name. Once loaded, later requests answer from the cache unless a refresh is forced.
/// </summary>
internal sealed class ClanInvitesRequest : RequestBase<HeaderDto[]>, ServiceRequest
{
	static bool _loaded;

	bool _forceRefresh;

	public ClanInvitesRequest() : base(StringLookup.iiz(115530013), string.Empty, 0)
	{
	}

	public bool IsLoaded()
	{
		return _loaded;
	}

	public void SetLoaded(bool loaded)
	{
		_loaded = loaded;
	}

	public void SetForceRefresh(bool forceRefresh)
	{
		_forceRefresh = forceRefresh;
	}

	public override void Execute()
	{
		if (_loaded == false || _forceRefresh)
			base.Execute();
		else if (GetAnswer() != null && GetAnswer().succeed != null)
			GetAnswer().succeed(new List<HeaderDto>(ClientCache.ItemsByKey.Values).ToArray());
	}

	protected override byte GetOperationCode()
	{
		return (byte)SocialOperationCode.GetClanInvites;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override HeaderDto[] ProcessResponse(OperationResponse response)
	{
		object[] invites = (object[])response.Parameters[(byte)SocialParameterCode.Clans];
		HeaderDto[] headers = new HeaderDto[invites.Length];
		ClientCache.ItemsByKey = new Dictionary<string, HeaderDto>();
		for (int i = 0; i < headers.Length; i++)
		{
			Hashtable invite = (Hashtable)invites[i];
			headers[i] = new HeaderDto((string)invite[(byte)SocialParameterCode.Guid], (string)invite[(byte)SocialParameterCode.ClanName]);
			ClientCache.ItemsByKey[headers[i].clanName] = headers[i];
		}
		_loaded = true;
		return headers;
	}
}
