/*
 * Requests queue in one executor per request type, kept in a static map. A lobby event or
 * Reconnect starts a send, and every outcome (response, failure or failed send) drains the whole
 * queue through TakeRequests. TakeRequests also clears the sending flag, so the next batch can go
 * out.
 */
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Shares one send among the shareable requests of one type: requests added while an operation
/// of that type is on its way wait for its answer, and the answer or the failure goes to all of
/// them.
/// </summary>
internal sealed class ProxyRequestExecutor : IPhotonConnection
{
	/// <summary>
	/// Entries are only ever added, so each request type keeps the same executor for as long as the
	/// process runs.
	/// </summary>
	static readonly Dictionary<Type, ProxyRequestExecutor> _executors = new Dictionary<Type, ProxyRequestExecutor>();

	readonly List<PhotonServiceRequest> _requests = new List<PhotonServiceRequest>();
	ConnectionInfo _info;
	bool _sending;

	public static ProxyRequestExecutor Instantiate(Type requestType)
	{
		ProxyRequestExecutor executor;
		if (_executors.TryGetValue(requestType, out executor) == false)
		{
			executor = new ProxyRequestExecutor();
			_executors.Add(requestType, executor);
		}
		return executor;
	}

	public void AddProxyRequest(PhotonServiceRequest request)
	{
		_requests.Add(request);
	}

	public string GetServerAddress()
	{
		return _info != null ? _info.serverAddress : null;
	}

	public string GetServerName()
	{
		return _info != null ? _info.serverName : null;
	}

	public void Reconnect()
	{
		// Clearing the flag first keeps a send still marked as in progress from blocking the
		// resend.
		_sending = false;
		Send();
	}

	public void HandleOperationResponse(OperationResponse response)
	{
		foreach (PhotonServiceRequest request in TakeRequests())
		{
			try
			{
				request.HandleResponse(response);
			}
			catch (Exception e)
			{
				// A request whose handler throws fails on its own, and the remaining requests
				// still get the response.
				request.FailWith(false, e);
			}
		}
	}

	public void HandleFailure(bool disconnected, Exception exception)
	{
		foreach (PhotonServiceRequest request in TakeRequests())
			request.FailWith(disconnected, exception);
	}

	public void HandleLobbyEvent(ConnectionInfo info)
	{
		_info = info;
		Send();
	}

	void Send()
	{
		// Nothing goes out before a lobby event or Reconnect, and nothing goes out while the queue
		// is empty.
		if (_sending || _requests.Count == 0)
			return;

		_sending = true;
		try
		{
			// Only the first queued request's operation is sent, and its answer or failure goes to
			// every queued request.
			if (PhotonRequestChannel.Instance.Send(_requests[0].Request(), HandleOperationResponse, HandleFailure) == false)
				SendFailed(new Exception("operation not sent"));
		}
		catch (Exception e)
		{
			SendFailed(e);
		}
	}

	void SendFailed(Exception e)
	{
		foreach (PhotonServiceRequest request in TakeRequests())
			request.OnSendFailed(e);
	}

	PhotonServiceRequest[] TakeRequests()
	{
		// Copying before clearing means requests added during the callbacks join the next batch,
		// not this one.
		PhotonServiceRequest[] requests = _requests.ToArray();
		_requests.Clear();
		_sending = false;
		return requests;
	}
}
