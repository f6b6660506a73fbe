using System.Collections.Generic;
using SocialServiceLayer.Photon;

/// <summary>
/// The social data that declines the invite of a clan: the clan's name.
/// </summary>
internal sealed class RejectClanInviteDependency : SocialDataParameter
{
	public readonly string clanId;

	public RejectClanInviteDependency(string clanId, string clanName) : base(BuildRequestData(clanName))
	{
		this.clanId = clanId;
	}

	static Dictionary<byte, object> BuildRequestData(string clanName)
	{
		Dictionary<byte, object> requestData = new Dictionary<byte, object>();
		requestData[(byte)SocialParameterCode.ClanName] = clanName;
		return requestData;
	}
}
