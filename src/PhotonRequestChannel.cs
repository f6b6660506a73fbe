using System;
using System.Collections;
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// The client's connection to the game's servers: one Photon peer that every request sends its
/// operation through. The peer is serviced once a frame while answers are awaited, and each answer
/// goes back to the oldest waiting request with the same operation code. An event from the servers
/// goes to the handler of the event handlers whose code is the event's.
/// </summary>
internal sealed class PhotonRequestChannel : IPhotonPeerListener
{
	static PhotonRequestChannel _instance;

	readonly PhotonPeer _peer;
	readonly List<PendingOperation> _pending = new List<PendingOperation>();
	bool _servicing;

	public static PhotonRequestChannel Instance
	{
		get { return _instance ?? (_instance = new PhotonRequestChannel()); }
	}

	public PhotonPeer peer
	{
		get { return _peer; }
	}

	public IBindingSource eventHandlers { private get; set; }

	PhotonRequestChannel()
	{
		_peer = new PhotonPeer(this, ConnectionProtocol.Udp);
	}

	/// <summary>
	/// Sends the operation; onResponse gets its answer, onFailure gets a failed send or a lost
	/// connection. Returns false when the peer refused the operation.
	/// </summary>
	public bool Send(OperationRequest request, Action<OperationResponse> onResponse, Action<bool, Exception> onFailure)
	{
		if (request.Parameters == null)
			request.Parameters = new Dictionary<byte, object>();

		if (_peer.OpCustom(request, true, 0, false) == false)
			return false;

		_pending.Add(new PendingOperation(request.OperationCode, onResponse, onFailure));

		if (_servicing == false)
		{
			_servicing = true;
			Svelto.Tasks.TaskRunner.Instance.Run(ServiceWhileWaiting());
		}

		return true;
	}

	IEnumerator ServiceWhileWaiting()
	{
		while (_pending.Count > 0)
		{
			yield return null;

			_peer.Service();
		}

		_servicing = false;
	}

	public void OnOperationResponse(OperationResponse operationResponse)
	{
		for (int i = 0; i < _pending.Count; i++)
		{
			if (_pending[i].operationCode == operationResponse.OperationCode)
			{
				PendingOperation operation = _pending[i];
				_pending.RemoveAt(i);
				operation.onResponse(operationResponse);
				return;
			}
		}

		Utility.Console.LogWarning("Photon answer to no waiting operation: " + operationResponse);
	}

	public void OnStatusChanged(StatusCode statusCode)
	{
		switch (statusCode)
		{
			case StatusCode.Disconnect:
			case StatusCode.DisconnectByServer:
			case StatusCode.TimeoutDisconnect:
			case StatusCode.Exception:
			case StatusCode.ExceptionOnConnect:
				PendingOperation[] lost = _pending.ToArray();
				_pending.Clear();
				for (int i = 0; i < lost.Length; i++)
					lost[i].onFailure(statusCode == StatusCode.ExceptionOnConnect, new Exception("Photon status " + statusCode));
				break;
		}
	}

	public void OnEvent(EventData eventData)
	{
		if (eventHandlers == null)
			return;

		foreach (IFriendInviteHandler handler in eventHandlers.GetHandlers().Values)
		{
			IServerEventHandler eventHandler = handler as IServerEventHandler;
			if (eventHandler != null && eventHandler.HandledEventCode() == eventData.Code)
				eventHandler.ReceiveEvent(eventData);
		}
	}

	public void DebugReturn(DebugLevel level, string message)
	{
		Utility.Console.Log(message);
	}

	sealed class PendingOperation
	{
		public readonly byte operationCode;
		public readonly Action<OperationResponse> onResponse;
		public readonly Action<bool, Exception> onFailure;

		public PendingOperation(byte operationCode, Action<OperationResponse> onResponse, Action<bool, Exception> onFailure)
		{
			this.operationCode = operationCode;
			this.onResponse = onResponse;
			this.onFailure = onFailure;
		}
	}
}
