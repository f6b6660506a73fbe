using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;
using Svelto.Command;

/// <summary>
/// Accepts the invite of a clan: sends the accept operation with the clan's name to the social
/// server and logs how it ended.
/// </summary>
internal sealed class JoinClanCommand : IInjectableCommand<JoinClanDependency>
{
	JoinClanDependency _dependency;

	public ICommand Inject(JoinClanDependency dependency)
	{
		_dependency = dependency;
		return this;
	}

	public void Execute()
	{
		OperationRequest request = new OperationRequest();
		request.OperationCode = (byte)SocialOperationCode.AcceptClanInvite;
		request.Parameters = new Dictionary<byte, object>();
		request.Parameters[(byte)SocialParameterCode.ClanName] = _dependency.clanName;
		if (!PhotonRequestChannel.Instance.Send(request, OnResponse, OnFailed))
		{
			OnFailed(false, new Exception("operation not sent"));
		}
	}

	void OnResponse(OperationResponse response)
	{
		if (response.ReturnCode == 0)
		{
			Utility.Console.Log("Joined clan " + _dependency.clanName);
		}
		else
		{
			Utility.Console.LogError("Joining clan " + _dependency.clanName + " failed: " + response.DebugMessage);
		}
	}

	void OnFailed(bool onConnect, Exception e)
	{
		Utility.Console.LogError("Joining clan " + _dependency.clanName + " failed: " + e.Message);
	}
}
