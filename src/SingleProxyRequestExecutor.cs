/*
 * Carries one request through the shared Photon channel. HandleLobbyEvent stores the connection
 * info and sends, and Reconnect sends again with the stored info. Answers go to the request's
 * HandleResponse, and failures go to its FailWith.
 */
using System;
using ExitGames.Client.Photon;

/// <summary>
/// Sends one request's operation through the client's Photon channel and hands the answer, or
/// the failure, back to that request.
/// </summary>
internal sealed class SingleProxyRequestExecutor : IPhotonConnection
{
	readonly PhotonServiceRequest _request;
	ConnectionInfo _info;

	public SingleProxyRequestExecutor(PhotonServiceRequest request)
	{
		_request = request;
	}

	public string GetServerAddress()
	{
		// Null until a lobby event has stored connection info.
		return _info != null ? _info.serverAddress : null;
	}

	public string GetServerName()
	{
		return _info != null ? _info.serverName : null;
	}

	public void Reconnect()
	{
		Send();
	}

	public void HandleOperationResponse(OperationResponse response)
	{
		try
		{
			_request.HandleResponse(response);
		}
		catch (Exception e)
		{
			// An exception thrown while handling the answer is reported as a failure without a
			// disconnect.
			HandleFailure(false, e);
		}
	}

	public void HandleFailure(bool disconnected, Exception exception)
	{
		_request.FailWith(disconnected, exception);
	}

	public void HandleLobbyEvent(ConnectionInfo info)
	{
		_info = info;
		Send();
	}

	void Send()
	{
		try
		{
			// A false return or a thrown exception is reported through OnSendFailed, not FailWith.
			if (PhotonRequestChannel.Instance.Send(_request.Request(), HandleOperationResponse, HandleFailure) == false)
				_request.OnSendFailed(new Exception("operation not sent"));
		}
		catch (Exception e)
		{
			_request.OnSendFailed(e);
		}
	}
}
